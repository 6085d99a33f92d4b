namespace DORDANOR.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono's settings provider writes every user setting that still holds its default as empty,
        /// so each one is set to its own value before they are saved.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                if (property.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null) {
                    this[property.Name] = this[property.Name];
                }
            }
            base.Save();
        }
    }
}
