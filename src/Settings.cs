namespace uk.co.brirodex.pocketuniverse {
    public class Settings {
        // Whether bodies show their name labels.
        public bool LabelsEnabled;
    }
}
