/*
 * These tests cover registration: one runs the program's Main with a trial that has already run
 * out, the other opens registration from the main form's menu and types a made-up key. Both read
 * the outcome from Program.m_TrialHelper.regStatus.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SMS_Announcer.Tests
{
    public class TrialTests : UiTest
    {
        [Fact]
        public void Start_AfterTrial_OffersRegisterAndExit_AndExitEndsTheProgramWithoutLoadingTheList()
        {
            // A first start 31 days ago, one day past the trial period, stored as yyyy-MM-dd text.
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(@"Software\SMS Announcer");
            regKey.SetValue("FirstStart", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"));
            // A stored key counts only while the licence server accepts it.
            regKey.SetValue("RegKey", "ANY-KEY");
            regKey.Close();

            string strOffered = null;
            Exception error = null;
            // The program runs on a thread of its own, as in a process of its own: what Mono
            // leaves in a thread's queue when Application.Run ends stays there.
            Thread thread = new Thread(() =>
            {
                When("FormRegistration", f =>
                {
                    strOffered = f.Controls["lblStatus"].Text + " " + string.Join(",", Items(f.Menu.MenuItems).Select(i => i.Text));
                    Click(f, "Exit");
                });
                try
                {
                    // Main is private and static, so it is found by reflection. Invoke wraps any
                    // exception in a TargetInvocationException, which is kept and asserted on the
                    // test thread, because an exception on this thread would not fail the test.
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception exc)
                {
                    error = exc;
                }
            });
            thread.Start();
            // Returns once Main has returned, after the handler clicks Exit.
            thread.Join();

            Assert.Null(error);
            Assert.Equal("The trial period has expired. Register,Exit", strOffered);
            Assert.Equal(ERegistrationStatus.RegStatus_Abort, Program.m_TrialHelper.regStatus);
            // The constructor deleted this data folder, so its absence shows the program never
            // created it.
            Assert.False(Directory.Exists(Path.Combine(Home, "SMSAnnouncer")));
        }

        [Fact]
        public void Register_FromTheMenu_RefusesTheKey_AndLeavesTheStatus()
        {
            FormSMSTemplates form = ShowMainForm();
            string strOffered = null;
            string strMessage = null;
            When("FormRegistration", f =>
            {
                strOffered = string.Join(",", Items(f.Menu.MenuItems).Select(i => i.Text));
                f.Controls["txtKey"].Text = "ABCD-1234-EFGH";
                // Registered before Register is clicked so that the refusal's message box is
                // answered OK and its text is recorded.
                AnswerMessageBox(DialogResult.OK, s => strMessage = s);
                Click(f, "Register");
                // Closing the form lets Click(form, "Register") below return.
                Click(f, "Close");
            });
            Click(form, "Register");

            Assert.Equal("Register,Close", strOffered);
            Assert.Equal("SMS Announcer: Invalid registration key.", strMessage);
            Assert.Equal(ERegistrationStatus.RegStatus_Trial, Program.m_TrialHelper.regStatus);
        }
    }
}
