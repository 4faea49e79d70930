namespace NCx2N.Properties {

    public sealed partial class Settings {

        /// <summary>
        /// Reads every setting before a save. Mono writes a setting that was never read as an
        /// empty value, which the next start then reads back in place of its default.
        /// </summary>
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    object value = this[property.Name];
                }
            };
        }
    }
}
