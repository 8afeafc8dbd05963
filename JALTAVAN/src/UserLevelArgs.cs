using System;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    #region Finding the level of User.
        ///<summary>
        /// This class defines the level of user operation on the menu bar
        ///</summary>
        public class UserLevelArgs : EventArgs
        {
            /// <summary>
            /// Holds whatever SV4USER value is passed in; no null or range check is made.
            /// </summary>
            private SV4USER objUserLevel;
            public SV4USER UserLevel
            {
                get
                {
                    return objUserLevel;
                }
                set
                {
                    objUserLevel = value;
                }
            }
            //constructor for UserLevelArgs class
            public UserLevelArgs(SV4USER userLevel)
            {
                // Set straight into the field, so the setter is bypassed at construction.
                objUserLevel = userLevel;
            }
        }
        #endregion
}
