/*
 * Lets tests drive the wizard form in-process without starting a message loop. Every action is
 * followed by Application.DoEvents, so queued window messages and their handlers run before the
 * test reads any state. The current page, the buttons and the page controls are private fields
 * read by reflection. Renaming one of them in BaseWizard or in a page class therefore breaks these
 * tests at run time rather than at compile time.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.WorkWizard;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    /// <summary>
    /// Runs the wizard as Program starts it and works it as a user does, through its buttons
    /// and the controls of its pages.
    /// </summary>
    internal sealed class WizardDriver : IDisposable
    {
        public readonly MainWizard Wizard = new MainWizard();

        public WizardDriver()
        {
            Wizard.Show();
            Application.DoEvents();
        }

        public string PageName
        {
            // The field type is passed explicitly because GetField on the derived MainWizard type
            // does not return private fields declared in BaseWizard.
            get { return (string)Field(Wizard, typeof(BaseWizard), "currentPageName"); }
        }

        public BasePage Page
        {
            get { return (BasePage)Field(Wizard, typeof(BaseWizard), "currentPage"); }
        }

        public Button Button(string name)
        {
            // Buttons are found by adding "Button" to the given name, so "next" reads the field
            // nextButton.
            return (Button)Field(Wizard, typeof(BaseWizard), name + "Button");
        }

        public void Click(string name)
        {
            Button(name).PerformClick();
            Application.DoEvents();
        }

        public T Control<T>(string name)
        {
            // Looks only at fields declared by the current page's own runtime type.
            return (T)Field(Page, Page.GetType(), name);
        }

        public void Check(string name)
        {
            // Checked is set by reflection because ButtonBase does not declare it; this one call
            // therefore works for both a CheckBox and a RadioButton.
            Control<ButtonBase>(name).GetType().GetProperty("Checked").SetValue(Control<ButtonBase>(name), true);
            Application.DoEvents();
        }

        public void WaitForPage(string name)
        {
            // Keeps pumping messages while waiting, so work that finishes in the background can
            // move the wizard on to the next page.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (PageName != name)
            {
                Assert.True(DateTime.Now < end, "still on " + PageName + ", not " + name);
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // Sets the wizard's close rule before closing, so that Close is not held back by it.
            Wizard.AllowClose = Enums.AllowClose.AlwaysAllow;
            Wizard.Close();
            Wizard.Dispose();
            Application.DoEvents();
        }

        private static object Field(object instance, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(instance);
        }
    }
}
