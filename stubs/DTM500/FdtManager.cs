// Stand-in for the FDT manager of the DTM framework, the object the frame talks to. It makes the
// applet item manager and the device, creates the DTM's start-always applet by its ProgId (a class
// found by its ProgIdAttribute, as COM would), initialises, registers and shows it, and sets the
// host items: connect state, user level, country code and FDT lock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Jigfdt.Fdt100;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class FdtManager : IDtm, IFDTManagerCallback
    {
        public const string UserLevelItem = "&&private&&UserLevel";
        public const string CountryCodeItem = "&&private&&CountryCode";
        public const string ConnectItem = "&&private&&Connect";
        public const string MenuStateConnectItem = "&&Menu_State&&Connect";
        public const string LockItem = "&&private_Fdt&&Locked";

        private readonly Dictionary<string, string> functions = new Dictionary<string, string>();

        /// <summary>
        /// Starts the DTM: reads its function list ("name=function|section,section": the ProgId or
        /// type name of a function's view and the sections of its menu) and the device, creates
        /// the start-always applet.
        /// </summary>
        public FdtManager(string functionList = "JALTAVAN.functions.txt", string deviceFile = "Device.txt")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Items = new AppletItemManager();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, functionList)))
            {
                string[] parts = line.Split(new[] { '=' }, 2);
                if (parts.Length < 2 || line.StartsWith("#"))
                    continue;
                string[] function = parts[1].Split('|');
                functions[parts[0].Trim()] = function[0].Trim();
                string[] sections = function.Length < 2 ? new string[0]
                    : function[1].Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
                Items.MenuData[parts[0].Trim()] = new KeyValuePair<string, string[]>(function[0].Trim(), sections);
            }
            Items.HelpFile = functions.ContainsKey("HelpFile") ? functions["HelpFile"] : string.Empty;
            Items.Device.Load(Path.Combine(dir, deviceFile));
            Items.GetOrCreate(UserLevelItem, DataTypeId.Integer);
            Items.GetOrCreate(CountryCodeItem, DataTypeId.Integer);
            Items.GetOrCreate(ConnectItem, DataTypeId.Integer);
            Items.GetOrCreate(MenuStateConnectItem, DataTypeId.Integer);
            Items.GetOrCreate(LockItem, DataTypeId.Integer);
            Items.SetValue(Items.GetOrCreate("&&Menu_State&&FirmwareUpdate", DataTypeId.Integer), 3);

            StartAlways = (IDTMStartAlwaysCallback)Create(functions["StartAlways"]);
            StartAlways.Initialize(this);
            IView view = (IView)StartAlways;
            Items.fncRegisterView(view);
            view.Show();
            StartViewServices();
            UserLevel = SV4USER.OPERATOR;
            CountryCode = 1033;
        }

        public AppletItemManager Items { get; private set; }

        public IDTMStartAlwaysCallback StartAlways { get; private set; }

        /// <summary>The DTM's functions: name and the ProgId or full type name of its view.</summary>
        public IDictionary<string, string> Functions { get { return functions; } }

        /// <summary>Makes the class whose ProgId or full name is given, from the assemblies beside the program.</summary>
        public static object Create(string progIdOrTypeName)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(dir, "*.dll").Concat(Directory.GetFiles(dir, "*.exe")))
            {
                Assembly assembly;
                Type[] types;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                    types = assembly.GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    ProgIdAttribute progId = type.GetCustomAttributes(typeof(ProgIdAttribute), false).OfType<ProgIdAttribute>().FirstOrDefault();
                    if ((progId != null && progId.Value == progIdOrTypeName) || type.FullName == progIdOrTypeName)
                        return Activator.CreateInstance(type);
                }
            }
            throw new TypeLoadException("No class " + progIdOrTypeName);
        }

        public SV4USER UserLevel
        {
            get { return (SV4USER)Convert.ToInt32(Items.Find(UserLevelItem).Value); }
            set { Items.SetValue(UserLevelItem, (int)value); }
        }

        public int CountryCode
        {
            get { return Convert.ToInt32(Items.Find(CountryCodeItem).Value); }
            set { Items.SetValue(CountryCodeItem, value); }
        }

        public bool Locked
        {
            get { return Convert.ToInt32(Items.Find(LockItem).Value) != 0; }
            set { Items.SetValue(LockItem, value); }
        }

        public bool IsConnected { get { return Items.Device.Connected; } }

        /// <summary>Goes online: the menu state first (the DTM registers its records and sequences), then the connect state.</summary>
        public void Connect()
        {
            Items.SetValue(MenuStateConnectItem, 3);
            Items.SetValue(ConnectItem, (int)ConnectState.Connected);
        }

        public void Disconnect()
        {
            Items.SetValue(MenuStateConnectItem, 1);
            Items.SetValue(ConnectItem, (int)ConnectState.Available);
        }

        public GeneralCodes LoadFromDevice()
        {
            return Items.Device.StartSequence("Upload");
        }

        public GeneralCodes SaveToDevice()
        {
            return Items.Device.StartSequence("Download");
        }

        /// <summary>
        /// Opens a function of the DTM: makes its view (by ProgId or type name from the function
        /// list) and, for an ActiveX view, calls Init with a new invoke id.
        /// </summary>
        public object OpenFunction(string function, out string invokeId)
        {
            return Open(functions[function], function, out invokeId);
        }

        /// <summary>Makes a view by ProgId or type name and, for an ActiveX view, calls Init with a new invoke id.</summary>
        private object Open(string view, string functionCall, out string invokeId)
        {
            invokeId = "invoke-" + (++invokeCount);
            object made = Create(view);
            IDtmActiveXControl control = made as IDtmActiveXControl;
            if (control != null && !control.Init(invokeId, functionCall, this))
                DebugTrace.LogError("FdtManager", "Init of " + functionCall + " failed");
            return made;
        }

        private int invokeCount;

        #region IFDTManagerCallback

        public IDTMStartAlwaysCallback FetchStartAlwaysView()
        {
            return StartAlways;
        }

        public IAppletItemManager FetchAppletItemmanager()
        {
            return Items;
        }

        public bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall)
        {
            return view != null;
        }

        public void ReleaseStartAlwaysViewRef()
        {
            DebugTrace.LogError("FdtManager", "The DTM released its start-always view");
        }

        public void OnItemListChanged(ItemListtype type)
        {
            DebugTrace.LogError("FdtManager", "The DTM's item list changed: " + type);
        }

        public void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            DebugTrace.LogError("Audit trail", parameterName + ": " + changedFrom + " -> " + changedTo);
        }

        #endregion
    }
}
