namespace NCx2N.Properties {

    public sealed partial class Settings {

        /// <summary>
        /// Sets every setting to its own value before a save. Mono writes a setting that still
        /// holds its default as an empty value, which the next start then reads back in place of
        /// the default.
        /// </summary>
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
