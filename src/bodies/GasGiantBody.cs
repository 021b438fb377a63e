/*
 * A body that adds a layer count and its two modifier flags.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class GasGiantBody : SimpleBody {
        public bool LayersModifierEnabled;
        public bool LayersEditModifierEnabled;
        public int Layers;
    }
}
