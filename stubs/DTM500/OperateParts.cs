// Stand-in parts of the DTM framework library that the Operate view (AdjustSetValue) calls:
// forcing a registered sequence to run.
namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class DTGSequence
    {
        /// <summary>Runs the sequence now, as DTGSVItems.ForceSequence does by name.</summary>
        public GeneralCodes Force()
        {
            return Start();
        }
    }
}
