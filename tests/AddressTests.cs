using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Pelrevan.Communication.VCP;
using Pelrevan.SMC100;
using Pelrevan.SMC100.AppletToolBox;

namespace Tests
{
    /// <summary>
    /// The Address tab and the axis selector of the applet, on the stand-in instrument STANDIN_CC
    /// (controllers at addresses 1 and 2). Each test puts back the controllers it changes and the
    /// applet's configuration file.
    /// </summary>
    [TestFixture]
    public class AddressTests
    {
        private const string KEY = "STANDIN_CC";
        /// <summary>
        /// Two GetDirectoryName calls lead to the folder that holds the applet assembly's folder,
        /// so the file sits in a Config folder beside it and is named after the instrument key.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(SMC100Applet).Assembly.Location)), "Config", "Pelrevan.SMC100.Configuration_" + KEY + ".xml");
        private string m_config;
        private VCPWrap m_link;
        private SMC100Applet m_applet;

        [SetUp]
        public void Open()
        {
            // Null marks that no file existed, so TearDown deletes the file the applet creates
            // rather than writing one back.
            m_config = File.Exists(ConfigPath) ? File.ReadAllText(ConfigPath) : null;
            m_link = new VCPWrap();
            m_link.Open(KEY, 57600);
            // Resetting controller 1 before the applet opens gives every test the same starting
            // state on the applet's first controller.
            m_link.Write("1RS");
            m_applet = Ui.OpenApplet(KEY);
        }

        [TearDown]
        public void Close()
        {
            Ui.CloseApplet(m_applet);
            m_link.Close();
            if (m_config != null)
            {
                File.WriteAllText(ConfigPath, m_config);
            }
            else
            {
                File.Delete(ConfigPath);
            }
        }

        private AxisComboBox Box(string name)
        {
            return Ui.Get<AxisComboBox>(m_applet, name);
        }

        private DeviceInterface Device
        {
            get { return Ui.Get<DeviceInterface>(m_applet, "m_ConexDevice"); }
        }

        /// <summary>
        /// Discovers the bus and adds the controller at address 2 to the selected controllers.
        /// </summary>
        private void DiscoverAndAddAddress2()
        {
            // Discovery fills the detected list in address order, so index 1 is address 2.
            Ui.Click(m_applet, "buttonDiscover_Click");
            Box("detectedAxisComboBox").SelectedIndex = 1;
            Ui.Click(m_applet, "buttonAdd_Click");
        }

        private string Reply(string command)
        {
            StringBuilder reply = new StringBuilder();
            // Query's status is ignored, but on a time-out it leaves the builder untouched, so
            // Reply returns an empty string, which matches none of the awaited replies and keeps
            // the wait going.
            m_link.Query(command, ref reply);
            return reply.ToString();
        }

        [Test]
        public void DiscoverListsTheControllerOfEveryAddressWhileTheProgressBarMoves()
        {
            ProgressBar bar = Ui.Get<ProgressBar>(m_applet, "progressBarDiscovering");
            int highest = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            // Samples the progress bar on another thread for as long as discovery runs and keeps
            // the largest value seen; Join below makes that value readable here.
            Thread watcher = new Thread(() => { while (!done.WaitOne(0)) { highest = Math.Max(highest, bar.Value); } });
            watcher.Start();
            Ui.Click(m_applet, "buttonDiscover_Click");
            done.Set();
            watcher.Join();

            string[] items = Box("detectedAxisComboBox").Items.Cast<string>().ToArray();
            // Every address from 1 to 31 gets an item, and an address without a controller reads
            // "Not assigned".
            Assert.AreEqual(31, items.Length);
            StringAssert.StartsWith("1: STAGE_CC", items[0]);
            StringAssert.StartsWith("2: STAGE_CC", items[1]);
            Assert.AreEqual("31: Not assigned", items[30]);
            // The bar must reach 31, one step per address, and be back at 0 once discovery ends.
            Assert.AreEqual(31, highest);
            Assert.AreEqual(0, bar.Value);
        }

        [Test]
        public void AddAndDeleteChangeBothListsAndTheSelectionIsThereAgainAfterARestart()
        {
            DiscoverAndAddAddress2();
            CollectionAssert.AreEqual(new[] { "1: STAGE_CC ", "2: STAGE_CC " }, Box("selectedAxisComboBox").Items);
            CollectionAssert.AreEqual(new[] { "1: STAGE_CC ", "2: STAGE_CC " }, Box("axisComboBox").Items);
            Box("axisComboBox").SelectedIndex = 1;
            Ui.CloseApplet(m_applet);
            // Closing the applet is what stores the current axis address in the configuration
            // file.
            StringAssert.Contains("<SelectedAddress ControllerAddress=\"2\" />", File.ReadAllText(ConfigPath));

            m_applet = Ui.OpenApplet(KEY);
            Assert.AreEqual(2, Device.ControllerAddress);
            Assert.AreEqual("2: STAGE_CC ", Box("axisComboBox").Text);
            // After the restart only the stored address is listed, and the Delete below then
            // empties both lists.
            CollectionAssert.AreEqual(new[] { "2: STAGE_CC " }, Box("selectedAxisComboBox").Items);
            Ui.Click(m_applet, "buttonDelete_Click");
            Assert.AreEqual(0, Box("selectedAxisComboBox").Items.Count);
            Assert.AreEqual(0, Box("axisComboBox").Items.Count);
        }

        [Test]
        public void DeletingTheControllerThatIsNotCurrentKeepsTheAppletOnItsController()
        {
            // Controller 2 starts a home search so that it reaches state 32, which the applet must
            // later report for it.
            m_link.Write("2OR");
            try
            {
                DiscoverAndAddAddress2();
                Box("axisComboBox").SelectedIndex = 1;
                Ui.Click(m_applet, "buttonDelete_Click");
                CollectionAssert.AreEqual(new[] { "2: STAGE_CC " }, Box("selectedAxisComboBox").Items);
                Assert.AreEqual(2, Device.ControllerAddress);
                // Clearing the state shown lets the wait below prove that the applet reads
                // controller 2 again, instead of keeping an old value.
                Device.ControllerState = 0;
                Assert.IsTrue(Ui.Pump(() => Device.ControllerState == DeviceInterface.ControllerState32, 3000));

                Ui.CloseApplet(m_applet);
                StringAssert.Contains("<SelectedAddress ControllerAddress=\"2\" />", File.ReadAllText(ConfigPath));
                m_applet = Ui.OpenApplet(KEY);
                Assert.IsTrue(Ui.Pump(() => Device.ControllerState == DeviceInterface.ControllerState32, 3000));
            }
            finally
            {
                m_link.Write("2RS");
            }
        }

        [Test]
        public void AddAndDeleteDoNothingMoreWhenTheAddressIsListedOrTheListIsEmpty()
        {
            // Address 1 is already listed at startup, so adding it again changes neither list.
            Ui.Click(m_applet, "buttonAdd_Click");
            CollectionAssert.AreEqual(new[] { "1: STAGE_CC " }, Box("selectedAxisComboBox").Items);
            CollectionAssert.AreEqual(new[] { "1: STAGE_CC " }, Box("axisComboBox").Items);
            Ui.Click(m_applet, "buttonDelete_Click");
            // A second Delete on lists that are already empty must leave them empty and must not
            // throw.
            Ui.Click(m_applet, "buttonDelete_Click");
            Assert.AreEqual(0, Box("selectedAxisComboBox").Items.Count);
            Assert.AreEqual(0, Box("axisComboBox").Items.Count);
        }

        [Test]
        public void PickingInTheSelectedListSwitchesTheAxisToo()
        {
            DiscoverAndAddAddress2();
            Box("selectedAxisComboBox").SelectedIndex = 1;
            Assert.AreEqual(1, Box("axisComboBox").SelectedIndex);
            Assert.AreEqual(2, Device.ControllerAddress);
            Box("selectedAxisComboBox").SelectedIndex = 0;
            Assert.AreEqual(0, Box("axisComboBox").SelectedIndex);
            Assert.AreEqual(1, Device.ControllerAddress);
        }

        [Test]
        public void AnItemsAddressIsTheNumberBeforeItsColonAndIsListedOnce()
        {
            AxisComboBox box = new AxisComboBox();
            Assert.AreEqual(12, box.GetAddress("12: Port1"));
            // Text without a number before a colon gives address 0.
            Assert.AreEqual(0, box.GetAddress("Port1"));
            box.AddItem(11, "Port11");
            box.AddItem(1, "Port1");
            box.AddItem(1, "Port1 again");
            // The entries keep the order in which they were added, and a second entry for address
            // 1 is dropped, so "1: Port1" keeps its first text.
            CollectionAssert.AreEqual(new[] { "11: Port11", "1: Port1" }, box.Items);
            box.SelectedAxisAddress = 1;
            Assert.AreEqual(1, box.SelectedAxisAddress);
            Assert.AreEqual("Port1", box.SelectedAxisDescription);
            box.Dispose();
        }

        [Test]
        public void FillReplaceAndDeleteKeepTheIndexOnAListedEntry()
        {
            AxisComboBox box = new AxisComboBox();
            box.Device = Device;
            box.FillItem(2);
            Assert.AreEqual(2, box.SelectedAxisAddress);
            // ReplaceItem(1) leaves a single entry, and that entry still carries address 2.
            box.ReplaceItem(1);
            Assert.AreEqual(1, box.Items.Count);
            StringAssert.StartsWith("2: ", (string)box.Items[0]);
            box.DeleteItem(0);
            Assert.AreEqual(string.Empty, box.SelectedAxisDescription);
            box.Dispose();
        }

        [Test]
        public void PickingAnotherAxisSwitchesTheAppletToThatController()
        {
            m_link.Write("2RS");
            m_link.Write("2OR");
            // The TS reply is the address, "TS", four error characters and the state, so
            // "2TS000032" means state 32 with no error bits.
            Assert.IsTrue(Ui.Pump(() => Reply("2TS") == "2TS000032", 3000));
            m_link.Write("2VA3");
            // Velocity 3 and a move to 1 set values that the applet has to show once it switches
            // to controller 2.
            m_link.Write("2PA1");
            try
            {
                Assert.IsTrue(Ui.Pump(() => Reply("2TS") == "2TS000033", 3000));
                DiscoverAndAddAddress2();
                // The applet is still on controller 1, which SetUp reset, until the axis box below
                // is changed.
                Assert.IsTrue(Ui.Pump(() => Device.ControllerState == DeviceInterface.ControllerState0A, 3000));

                Box("axisComboBox").SelectedIndex = 1;
                Assert.AreEqual(2, Device.ControllerAddress);
                Assert.IsTrue(Ui.Pump(() => Device.ControllerState == DeviceInterface.ControllerState33, 3000));
                Control main = Ui.Get<Control>(m_applet, "m_main");
                Assert.IsTrue(Ui.Pump(() => Ui.Get<Control>(main, "m_textBoxPosition").Text == "1.000000", 3000));
                Assert.AreEqual("3.0000", Ui.Get<Control>(main, "m_textBoxCurrentVelocity").Text);
            }
            finally
            {
                m_link.Write("2VA5");
                m_link.Write("2PA0");
                // Waits for controller 2 to return to 0 at velocity 5 before the reset, so that
                // the next test finds it in the same place; a time-out is not asserted here.
                Ui.Pump(() => Reply("2TP") == "2TP0", 3000);
                m_link.Write("2RS");
            }
        }

        [Test]
        public void SetAddressMovesTheControllerAndTheAppletFollowsIt()
        {
            StandInController controller = StandInController.Find(KEY, 1);
            Ui.Get<TabControl>(m_applet, "tabControl").SelectedTab = Ui.Get<TabPage>(m_applet, "tabPageAddress");
            // The address list starts at 1, so index 2 selects address 3.
            Ui.Get<ComboBox>(m_applet, "comboBoxAddress").SelectedIndex = 2;
            try
            {
                Ui.Click(m_applet, "buttonSetAddress_Click");
                // The same controller object now answers at address 3 and none answers at 1, so
                // the controller was moved rather than copied.
                Assert.AreSame(controller, StandInController.Find(KEY, 3));
                Assert.IsNull(StandInController.Find(KEY, 1));
                Assert.AreEqual(3, Device.ControllerAddress);
                Assert.AreEqual(DeviceInterface.ControllerState0C, Device.ControllerState);
            }
            finally
            {
                // Gives the controller back address 1 through its new address 3, then resets it.
                m_link.Write("3SA1");
                m_link.Write("1RS");
            }
        }
    }
}
