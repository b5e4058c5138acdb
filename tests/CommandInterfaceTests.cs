/*
 * Sends commands to the first listed instrument through SMC100's command methods, which take a
 * controller address and return SUCCESS or FAILURE with an error text in an out string. Two
 * further tests cover the instrument list and raw command lines. SetUp opens the instrument and
 * TearDown closes it, so each test starts on a fresh link. Home and WaitForState poll the TS
 * status until a controller reaches an expected state. The last test checks that the logging
 * library writes only lines at or above the log's level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CommandInterfaceSMC100;
using Diagnostics.Logging.Applet;
using NUnit.Framework;

namespace Tests
{
    using SMC100 = CommandInterfaceSMC100.SMC100;

    /// <summary>
    /// Drives SMC100 against the first instrument listed: by default a CC controller type with
    /// controllers at addresses 1 and 2.
    /// </summary>
    [TestFixture]
    public class CommandInterfaceTests
    {
        private SMC100 m_smc;
        private string m_errstring;

        [SetUp]
        public void Open()
        {
            m_smc = new SMC100();
            Assert.AreEqual(0, m_smc.OpenInstrument(m_smc.GetDevices()[0]));
        }

        [TearDown]
        public void Close()
        {
            m_smc.CloseInstrument();
        }

        /// <summary>
        /// Resets the controller and waits until its home search has ended in ready.
        /// </summary>
        private void Home(int address)
        {
            m_smc.RS(address, out m_errstring);
            m_smc.OR(address, out m_errstring);
            WaitForState(address, "32");
        }

        private void WaitForState(int address, string state)
        {
            string errors, current = null;
            // Reads the state at most 100 times, 50 ms apart, which allows about five seconds plus
            // query time. A match ends the loop without sleeping, and the assert reports the last
            // state read.
            for (int i = 0; i < 100 && current != state; i++)
            {
                m_smc.TS(address, out errors, out current, out m_errstring);
                Thread.Sleep(current == state ? 0 : 50);
            }
            Assert.AreEqual(state, current);
        }

        [Test]
        public void DevicesAreListedOpenedAndClosed()
        {
            string[] devices = m_smc.GetDevices();
            string version;
            Assert.AreEqual(2, devices.Length);
            Assert.AreEqual(0, m_smc.CloseInstrument());
            // An unknown key fails to open, because VCPWrap accepts only keys from the instrument
            // list.
            Assert.AreNotEqual(0, m_smc.OpenInstrument("NO_SUCH_KEY"));
            Assert.AreEqual(0, m_smc.OpenInstrument(devices[1]));
            Assert.AreEqual(SMC100.SUCCESS, m_smc.VE(1, out version, out m_errstring));
            // The second instrument's version string contains "PP", whereas the first is a CC
            // controller type.
            StringAssert.Contains("PP", version);
        }

        [Test]
        public void ParameterIsSetReadAndRefusedOutOfRange()
        {
            double acceleration;
            string error;
            Assert.AreEqual(SMC100.SUCCESS, m_smc.AC_Set(1, 50, out m_errstring));
            // An acceleration of -1 is refused: TE reports error "C" and AC_Get still returns the
            // 50 set before.
            m_smc.AC_Set(1, -1, out m_errstring);
            m_smc.TE(1, out error, out m_errstring);
            Assert.AreEqual("C", error);
            Assert.AreEqual(SMC100.SUCCESS, m_smc.AC_Get(1, out acceleration, out m_errstring));
            Assert.AreEqual(50, acceleration);
        }

        [Test]
        public void HomeAndMovesEndAtTheirTargets()
        {
            double position;
            Home(1);
            m_smc.PA_Set(1, 1, out m_errstring);
            WaitForState(1, "33");
            // A relative move of -0.5 from 1 ends at 0.5, checked within 1e-9.
            m_smc.PR_Set(1, -0.5, out m_errstring);
            WaitForState(1, "33");
            m_smc.TP(1, out position, out m_errstring);
            Assert.AreEqual(0.5, position, 1e-9);
        }

        [Test]
        public void StopEndsAMoveOnTheWay()
        {
            double before, after;
            Home(1);
            m_smc.PA_Set(1, 10, out m_errstring);
            // State 28 is awaited so that TP is read while the move to 10 is still under way.
            WaitForState(1, "28");
            m_smc.TP(1, out before, out m_errstring);
            Thread.Sleep(100);
            m_smc.ST(1, out m_errstring);
            WaitForState(1, "33");
            m_smc.TP(1, out after, out m_errstring);
            // The stop must land past the position read during the move and short of 10.
            Assert.Greater(after, before);
            Assert.Less(after, 10);
        }

        [Test]
        public void StatusReportsStateErrorBitsAndCommandError()
        {
            string errors, state, error;
            Home(2);
            m_smc.PA_Set(2, 1, out m_errstring);
            WaitForState(2, "33");
            m_smc.RS(2, out m_errstring);
            // After RS the controller refuses the move; the first TE returns "H", and the second
            // returns "@", so reading the error also clears it.
            m_smc.PA_Set(2, 0, out m_errstring);
            m_smc.TE(2, out error, out m_errstring);
            Assert.AreEqual("H", error);
            m_smc.TE(2, out error, out m_errstring);
            Assert.AreEqual("@", error);
            // Going home from 1 at 2.5 per second outlasts a home time-out of 0.1 s.
            m_smc.OT_Set(2, 0.1, out m_errstring);
            m_smc.OR(2, out m_errstring);
            WaitForState(2, "0B");
            m_smc.TS(2, out errors, out state, out m_errstring);
            // The error bits come back as text, each entry ending in a comma.
            Assert.AreEqual("Error bit 6 (C3),", errors);
        }

        [Test]
        public void ZTListsTheParameters()
        {
            List<string> parameters;
            Assert.AreEqual(SMC100.SUCCESS, m_smc.ZT(1, out parameters, out m_errstring));
            CollectionAssert.Contains(parameters, "1DV48");
            // Every parameter line begins with the controller's address, here "1".
            Assert.IsTrue(parameters.TrueForAll(p => p.StartsWith("1")));
        }

        [Test]
        public void RawCommandsGoThroughWriteToInstrument()
        {
            string response = string.Empty;
            Assert.AreEqual(0, m_smc.WriteToInstrument("1SB5", ref response, 0));
            Assert.AreEqual(0, m_smc.WriteToInstrument("1SB?", ref response, 0));
            Assert.AreEqual("1SB5", response);
            // WriteToInstrument returns 0 when the command works and 1 for a command the
            // controller refuses, such as "1XY".
            Assert.AreEqual(1, m_smc.WriteToInstrument("1XY", ref response, 0));
        }

        [Test]
        public void AddressWithoutControllerGivesNoReply()
        {
            double position;
            // No controller answers at address 9, so the position is set to double.MinValue and
            // the error text carries VCPWrap's time-out description.
            Assert.AreEqual(SMC100.FAILURE, m_smc.TP(9, out position, out m_errstring));
            Assert.AreEqual(double.MinValue, position);
            StringAssert.Contains("No reply in time", m_errstring);
        }

        [Test]
        public void ReplyWithoutTheEchoIsRefused()
        {
            string response = string.Empty;
            // The controller at address 1 replies "1TS..." to the address written as "01".
            Assert.AreEqual(1, m_smc.WriteToInstrument("01TS", ref response, 0));
            // The reply is refused with 1 but is still handed back in response.
            StringAssert.StartsWith("1TS", response);
        }

        [Test]
        public void ClosedLinkFailsReadsAndWrites()
        {
            double position;
            m_smc.CloseInstrument();
            Assert.AreEqual(SMC100.FAILURE, m_smc.TP(1, out position, out m_errstring));
            Assert.AreEqual(SMC100.FAILURE, m_smc.VA_Set(1, 5, out m_errstring));
            // After CloseInstrument both reads and writes fail with a communication error;
            // TearDown's own close then finds the link already closed.
            StringAssert.Contains("Communication error", m_errstring);
        }

        [Test]
        public void FFGetReturnsTheValue()
        {
            double friction;
            m_smc.FF_Set(1, 0.25, out m_errstring);
            Assert.AreEqual(SMC100.SUCCESS, m_smc.FF_Get(1, out friction, out m_errstring));
            Assert.AreEqual(0.25, friction);
        }

        [Test]
        public void MMGetReturnsTheState()
        {
            string disableState;
            Home(1);
            m_smc.MM_Set(1, 0, out m_errstring);
            Assert.AreEqual(SMC100.SUCCESS, m_smc.MM_Get(1, out disableState, out m_errstring));
            Assert.AreEqual("0", disableState);
        }

        [Test]
        public void LogWritesLinesUpToItsLevel()
        {
            // A new folder named by a Guid keeps this log file apart from earlier runs; the folder
            // is deleted at the end of the test.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            LogManager.Instance.SetBaseProperty("logFilePath", folder);
            Log log = LogManager.Instance.GetLog("levels.log");
            // At level 0 the Info line is dropped and only the Error line is written.
            LogManager.Instance.SetBaseProperty(log, "loggingLevel", "0");
            log.Info("Tests", "left out");
            log.Error("Tests", "written");
            string[] lines = File.ReadAllLines(Path.Combine(folder, "levels.log"));
            Assert.AreEqual(1, lines.Length);
            // Each line ends with the level, the source and the message, in that order.
            StringAssert.EndsWith(" Error Tests: written", lines[0]);
            Directory.Delete(folder, true);
        }
    }
}
