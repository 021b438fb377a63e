/*
 * Gives stars their own event handler type, adding nothing to the base.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class StarEventHandler : BodyEventHandler {
    }
}
