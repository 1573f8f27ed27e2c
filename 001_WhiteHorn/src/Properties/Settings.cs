/*
 * Adds an empty constructor and two empty handler methods to the settings class; none of their
 * bodies does anything.
 */
namespace WhiteHorn.Properties {

    internal sealed partial class Settings {

        public Settings() {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
