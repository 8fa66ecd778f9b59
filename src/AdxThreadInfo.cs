/*
 * Wraps a licensing object created from a class type supplied at construction, and uses it to
 * report activation, registration and remaining trial days and to drive the about and trial
 * dialogs. The constructor creates and initialises the object. The properties and dialogs then
 * read it, and Dispose shuts it down and releases it as a COM object, so Dispose has to come last.
 * If creation fails, the field stays null and every status property falls back to false or zero.
 * Each dialog receives a support mailto link built from the add-in version and details of the
 * running Excel and Windows.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

using AddinExpress.MSO;
using AddinExpress.XL;

using AddinExpress.AddIns;
using AddinExpress.AddIns.XL;
using AddinExpress.AddIns.Common.Windows;

namespace AddinExpress.AddIns.xlRandomFill
{
  #region AdxThreadInfo
  internal class AdxThreadInfo : IDisposable
  {
    /// <summary>
    /// Null when creation failed; the properties check for this, while the dialogs pass the value
    /// through as it is.
    /// </summary>
    private AdxRGThread.RGThreadClass
      appObject = null;

    internal AdxRGThread.RGThreadClass AppObject { get { return this.appObject; } }
    internal bool ActivatedVersion { get { return (this.appObject != null) ? this.appObject.Property4 : false; } } // P3 - Registered, P4 - Activated, P7 - Trial days left
    internal bool RegisteredVersion { get { return (this.appObject != null) ? this.appObject.Property3 : false; } }
    internal int TrialDays { get { return (this.appObject != null) ? this.appObject.Property7 : 0; } }

    internal AdxThreadInfo(AddinExpress.AddIns.Common.AdxThreadInfoProperties properties)
    {
      try
      {
        // Any exception from creating the instance or from the cast lands in the catch below, so a
        // type that is not an RGThreadClass also counts as a failure.
        this.appObject = (AdxRGThread.RGThreadClass)Activator.CreateInstance(properties.ThreadClass);
      }
      catch
      {
        MessageBox.Show(Consts.msgAdxThreadError, "Random Generator for Microsoft Excel", 
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.appObject = null;
      }
      
      // Method1 runs only on a successfully created object, and receives the two string arguments
      // unchanged.
      if (this.appObject != null)
        this.appObject.Method1("Add-in Express\\Random Generator for Excel", "ERND4");
    }

    #region IDisposable Members
    /// <summary>
    /// As an explicit interface implementation, this is reachable only through an IDisposable
    /// reference or a using block. Method3 is called before the COM release, so the object is still
    /// live when it runs.
    /// </summary>
    void IDisposable.Dispose()
    {
      if (this.appObject != null)
      {
        this.appObject.Method3();
        Common.adxUtils.ReleaseComObject(this.appObject);
      }
    }
    #endregion

    internal String GenerateSupportMail()
    {
      String applicationName = "IxneNex.com " + Consts.productName + "" + Consts.productEdition;

      String fileName = String.Empty;
      Assembly local_Assembly = Assembly.GetExecutingAssembly();
      String aVer = local_Assembly.GetName().Version.ToString();
      // The activation state selects the suffix from Consts.RegSuffixes that is appended to the
      // version string in both the subject and the body.
      bool regState = this.ActivatedVersion;

      fileName = String.Format("mailto:{0}?subject={1}&body={2}",
        "support@vendor.example",
        Uri.EscapeUriString(String.Format("{0} version {1}/{2}"
            , applicationName
            , aVer + Consts.RegSuffixes[regState]
            , adxExcelUtils.Application.ProductVersion)),
        Uri.EscapeUriString(String.Format("{0} ({1})\n{2}{3} ({4}) {5}, {6}Locale - {7}\n{8}, User locale - {9}",
          applicationName,
          aVer + Consts.RegSuffixes[regState],
          adxExcelUtils.Application.ProductName, adxExcelUtils.Application.Is64bit ? " 64-bit" : String.Empty, 
          adxExcelUtils.Application.ProductVersion, adxExcelUtils.Application.ProductServicePack,
          (adxExcelUtils.Application.excelApp.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDInstall)
              != adxExcelUtils.Application.excelApp.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI))
              ? "MUI Pack " : String.Empty,
          adxExcelUtils.Application.excelCulture.EnglishName, Environment.OSVersion.VersionString,
          new System.Globalization.CultureInfo(WinAPI.GetUserDefaultLCID()).EnglishName)));
      return fileName;
    }

    /// <summary>
    /// Builds the registration info from the assembly version and the licensing object, shows the
    /// about dialog modally, disposes it, and returns the button the user chose.
    /// </summary>
    internal DialogResult ShowAboutForm(bool firstStartCl)
    {
      Assembly local_Assembly = Assembly.GetExecutingAssembly();
      String aVer = local_Assembly.GetName().Version.ToString();

      AddinExpress.AddIns.Templates.RegistratorInfo ri =
        new AddinExpress.AddIns.Templates.RegistratorInfo(
          "IxneNex.com Random Generator for Microsoft Excel",
          this.GenerateSupportMail(),
          "http://www.vendor.example/excel-random-generator-assistant-free-addins/index.php?r1=visitsite&r2=xl-randomgen&r3=about",
          "http://www.vendor.example/purchase/index.php?r1=purchase&r2=rnd&r3=nag",
          aVer,
          Consts.HelpFilename,
          this.appObject,
          null
        );

      AddinExpress.AddIns.Templates.aboutForm theForm = new AddinExpress.AddIns.Templates.aboutForm(ri);
      DialogResult res = theForm.ShowDialog();
      if (theForm != null) { theForm.Dispose(); theForm = null; }
      return res;
    }

    /// <summary>
    /// Shows the same dialog with the same registration data as the other overload.
    /// </summary>
    internal DialogResult ShowAboutForm(Control centerInControl)
    {
      Assembly local_Assembly = Assembly.GetExecutingAssembly();
      String aVer = local_Assembly.GetName().Version.ToString();

      String helpFName = Path.Combine(Consts.ProductDirectory, Path.GetFileName("help.chm"));
      AddinExpress.AddIns.Templates.RegistratorInfo ri =
        new AddinExpress.AddIns.Templates.RegistratorInfo(
          "IxneNex.com Random Generator for Microsoft Excel",
          this.GenerateSupportMail(),
          "http://www.vendor.example/excel-random-generator-assistant-free-addins/index.php?r1=visitsite&r2=xl-randomgen&r3=about",
          "http://www.vendor.example/purchase/index.php?r1=purchase&r2=rnd&r3=nag",
          aVer,
          Consts.HelpFilename,
          this.appObject,
          null
        );

      AddinExpress.AddIns.Templates.aboutForm theForm = new AddinExpress.AddIns.Templates.aboutForm(ri);
      DialogResult res = theForm.ShowDialog();
      if (theForm != null) { theForm.Dispose(); theForm = null; }
      return res;
    }

    /// <summary>
    /// Unlike the about dialogs, this passes Consts.ProductUninstallCode in the slot where they
    /// pass the version string, and it shows the trial dialog instead.
    /// </summary>
    internal DialogResult ShowTrialForm()
    {
      AddinExpress.AddIns.Templates.RegistratorInfo ri =
        new AddinExpress.AddIns.Templates.RegistratorInfo(
          "IxneNex.com Random Generator for Microsoft Excel",
          this.GenerateSupportMail(),
          "http://www.vendor.example/excel-random-generator-assistant-free-addins/index.php?r1=visitsite&r2=xl-randomgen&r3=about",
          "http://www.vendor.example/purchase/index.php?r1=purchase&r2=rnd&r3=nag",
          Consts.ProductUninstallCode,
          Consts.HelpFilename,
          this.appObject,
          null
        );

      AddinExpress.AddIns.Templates.trialForm theForm = new AddinExpress.AddIns.Templates.trialForm(ri);
      DialogResult res = theForm.ShowDialog();
      if (theForm != null) { theForm.Dispose(); theForm = null; }
      return res;
    }
  }
  #endregion
}
