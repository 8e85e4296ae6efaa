/*
 * Tests RadioManager's tray menu against the RadioState value it keeps under a fixed key in the
 * current user's registry. The test class constructor deletes that key, and xUnit builds a new
 * instance for each test, so each test starts as a first run unless it writes the key itself. The
 * helpers read the private trayMenu by reflection and read the stored value back. The tests check
 * that the first menu item follows the stored state and that clicking it flips both the value and
 * the label.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NFCRadioManager;
using Xunit;

namespace RadioM2.Tests
{
    public class RadioManagerTests
    {
        private const string Key = "SYSTEM\\CurrentControlSet\\Control\\RadioManagement\\Misc\\NfcRadioManager\\NfcRadio1";

        private static Menu.MenuItemCollection Items(RadioManager manager)
        {
            // trayMenu is private, so reflection reaches it; if that field is renamed, GetField
            // returns null and each test fails at GetValue.
            FieldInfo field = typeof(RadioManager).GetField("trayMenu", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((ContextMenu)field.GetValue(manager)).MenuItems;
        }

        private static string[] Texts(RadioManager manager)
        {
            return Items(manager).Cast<MenuItem>().Select(item => item.Text).ToArray();
        }

        private static object RadioState()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
            {
                return key.GetValue("RadioState");
            }
        }

        public RadioManagerTests()
        {
            // Passing false skips the exception when the key does not exist yet, as on a clean
            // machine.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        [Fact]
        public void FirstStartCreatesTheKeyAndOffersPowerOn()
        {
            using (RadioManager manager = new RadioManager())
            {
                Assert.Equal(1, RadioState());
                Assert.Equal(new[] { "Power On NFC radio", "About", "Exit" }, Texts(manager));
            }
        }

        [Fact]
        public void StoredStateZeroOffersPowerOff()
        {
            Registry.CurrentUser.CreateSubKey(Key).SetValue("RadioState", 0);
            using (RadioManager manager = new RadioManager())
            {
                Assert.Equal("Power Off NFC radio", Texts(manager)[0]);
            }
        }

        [Fact]
        public void PowerOnThenPowerOffFromTheTrayMenu()
        {
            using (RadioManager manager = new RadioManager())
            {
                Items(manager)[0].PerformClick();
                Assert.Equal(0, RadioState());
                Assert.Equal("Power Off NFC radio", Texts(manager)[0]);

                Items(manager)[0].PerformClick();
                Assert.Equal(1, RadioState());
                Assert.Equal("Power On NFC radio", Texts(manager)[0]);
            }
        }
    }
}
