// Stand-in for the FDT 1.x interfaces (Jigfdt.Fdt100) that the DTM's files use: only the members
// they call. The frame's FDT manager stand-in is the IDtm.
namespace Jigfdt.Fdt100
{
    public interface IDtm
    {
    }

    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }
}
