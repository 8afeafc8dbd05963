/*
 * Declares what a view needs from its host. This covers menus looked up by identifier, resource
 * icons, images and strings, and communication and connection state. It also covers starting or
 * forcing sequences by name, the frame culture, the user level and the data source, plus events
 * for culture changes, user-level updates and completed full uploads and downloads.
 */
using System;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    public interface IAlwaysView
    {
        DTGMenu GetMenu(string menuIdentifier);

        object LoadResIcon(string resourceId);

        object LoadResImage(string resourceId);

        string LoadResString(string strResourceName);

        int GetCountryCode { get; }

        bool IsCommunicationSet();

        bool IsConnected { get; }

        /// <summary>
        /// StartSequence and ForceSequence both take a sequence name as a string and report a
        /// GeneralCodes result.
        /// </summary>
        GeneralCodes StartSequence(string sequenceName);

        GeneralCodes ForceSequence(string sequenceName);

        CultureInfo CurrentFrameCulture { get; }

        event EventHandler<FrameCultureArgs> FrameCultureChanged;

        event EventHandler<UserLevelArgs> UserLevelUpdate;

        event EventHandler<EventArgs> FullDownloadCompleted;

        event EventHandler<EventArgs> FullUploadCompleted;

        SV4USER UserLevel { get; }

        void CallIDTMStartAlwaysCallBackMethod();

        /// <summary>
        /// The single bool picks between the two actions: true registers and false unregisters.
        /// </summary>
        void RegisterUnRgisterCMD48(bool blnRegister);

        IDlg GetDTGDlg { get; }

        int CurrentDataSource { get; set; }

        bool PreparetoRelease { get; set; }
    }   
}
