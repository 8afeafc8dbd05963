using System;

namespace JALTAVAN
{
    #region Culture change arguments.
        ///<summary>
        /// This class carries the country code of a culture change
        ///</summary>
        public class FrameCultureArgs : EventArgs
        {
            /// <summary>
            /// A plain integer with no range check; any value passed in is stored.
            /// </summary>
            private int intCountrycode;
            public int Countrycode
            {
                get
                {
                    return intCountrycode;
                }
                set
                {
                    intCountrycode = value;
                }
            }
            //constructor for FrameCultureArgs class
            public FrameCultureArgs(int countryCode)
            {
                // Set straight into the field, so the setter is bypassed and no extra logic runs
                // at construction.
                this.intCountrycode = countryCode;
            }
        }
        #endregion
}
