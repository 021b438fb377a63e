namespace uk.co.brirodex.pocketuniverse.game.bodies.planets {
    // A planet or a moon.
    public class PlanetBody : SimpleBody {
    }
}
