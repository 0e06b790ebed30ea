using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace My.Resources
{
    /// <summary>
    /// Strongly typed accessor over the form's localized string table; each property reads one key
    /// from the embedded resource through a lazily created shared manager.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class BODForm1_aspx {
        
        /// <summary>
        /// Created on first use by the ResourceManager getter and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups use the current thread's CurrentUICulture, so each request sees its
        /// own language.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BODForm1_aspx() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Two threads can both see null here and each build a manager; the last assignment
                // wins, and either manager reads the same resources, so nothing is lost.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in the assembly exactly,
                    // or every GetString call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENBEBEX.PrinoNex.CustomForms.App_LocalResources.BODForm1.aspx", typeof(BODForm1_aspx).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A value set here is static and applies to every request in the application
                // domain, not just the current one.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string AddNew {
            get {
                // GetString returns null when the key is missing from both the requested culture
                // and the neutral resources, so a renamed key shows up as an empty label rather
                // than an error.
                return ResourceManager.GetString("AddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        internal static string AverageBOD {
            get {
                return ResourceManager.GetString("AverageBOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Avg BOD.
        /// </summary>
        internal static string AVGBOD {
            get {
                return ResourceManager.GetString("AVGBOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BOD.
        /// </summary>
        internal static string BOD {
            get {
                return ResourceManager.GetString("BOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calibration Value.
        /// </summary>
        internal static string CalibrationValue {
            get {
                return ResourceManager.GetString("CalibrationValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        internal static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to clear all data?.
        /// </summary>
        internal static string ConfirmClear {
            get {
                // Shown before the form is reset, so the wording should make clear that all
                // entered data is discarded.
                return ResourceManager.GetString("ConfirmClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to submit the average BOD5?.
        /// </summary>
        internal static string ConfirmSubmit {
            get {
                // The text names the average BOD5, so it should stay in step with whatever value
                // the submit action actually sends.
                return ResourceManager.GetString("ConfirmSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data successfully imported.
        /// </summary>
        internal static string DATAIMPORTED {
            get {
                return ResourceManager.GetString("DATAIMPORTED", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dilution Water.
        /// </summary>
        internal static string DilutionWater {
            get {
                return ResourceManager.GetString("DilutionWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dissolved Oxygen(mg/L:0.05).
        /// </summary>
        internal static string DissolvedOxygen {
            get {
                // The unit and resolution are part of the label text, so a translation must keep
                // them as they are.
                return ResourceManager.GetString("DissolvedOxygen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Final.
        /// </summary>
        internal static string Final {
            get {
                return ResourceManager.GetString("Final", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Final Measurements Done By.
        /// </summary>
        internal static string FinalMeasurementsDoneBy {
            get {
                return ResourceManager.GetString("FinalMeasurementsDoneBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial.
        /// </summary>
        internal static string Initial {
            get {
                return ResourceManager.GetString("Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial Measurements Done By.
        /// </summary>
        internal static string InitialMeasurementsDoneBy {
            get {
                return ResourceManager.GetString("InitialMeasurementsDoneBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date is missing.
        /// </summary>
        internal static string MissingDate {
            get {
                return ResourceManager.GetString("MissingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data found.
        /// </summary>
        internal static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Room Temperature.
        /// </summary>
        internal static string RoomTemperature {
            get {
                return ResourceManager.GetString("RoomTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample:.
        /// </summary>
        internal static string Sample {
            get {
                return ResourceManager.GetString("Sample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Taken By.
        /// </summary>
        internal static string SampleTakenBy {
            get {
                return ResourceManager.GetString("SampleTakenBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solids in the Settling Tank.
        /// </summary>
        internal static string SolidsInSettlingTank {
            get {
                return ResourceManager.GetString("SolidsInSettlingTank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Submit.
        /// </summary>
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Sample Taken.
        /// </summary>
        internal static string TimeSampleTaken {
            get {
                return ResourceManager.GetString("TimeSampleTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume(300mL).
        /// </summary>
        internal static string Volume {
            get {
                // The fixed volume is part of the label text, so translations must keep it
                // unchanged.
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
    }
}
