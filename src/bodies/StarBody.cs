/*
 * A body that adds temperature and light-intensity modifier flags. SetTemperature only writes the
 * inherited Temperature, with no range check.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class StarBody : SimpleBody {
        public bool TemperatureModifierEnabled;
        public bool TemperatureEditModifierEnabled;
        public bool LightIntensityModifierEnabled;
        public bool LightIntensityEditModifierEnabled;
        public float LightIntensityModifier;

        public void SetTemperature(float temperature) {
            Temperature = temperature;
        }
    }
}
