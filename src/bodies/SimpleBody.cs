/*
 * Holds the values that every kind of body shares: identity, mass, density, spin, rings and
 * colours, most of them with a pair of modifier flags. It also holds references to the four parts
 * that handle the body's look, events, destruction and spin. Initialize only stores those four
 * references and neither creates nor checks them, so the caller passes parts it has already added,
 * and a null leaves that slot empty.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    // The values every body shares, and the parts that look after it.
    public class SimpleBody : MonoBehaviour {
        /// <summary>
        /// Members count from zero in the order declared, so inserting one shifts the numeric value
        /// of every later member.
        /// </summary>
        public enum BodyType {
            Meteor,
            Moon,
            Planet,
            GasGiant,
            Star,
            BlackHole
        }

        /// <summary>
        /// No code here ties a subtype to a type: a Planet can carry RockMeteor.
        /// </summary>
        public enum BodySubType {
            RockMeteor,
            Rocky,
            Terra,
            Desert,
            Swamp,
            Tundra,
            Ice,
            Lava,
            Ocean,
            Alien,
            Special
        }

        public string Name;
        public BodyType Type;
        public BodySubType SubType;
        public bool IsDestroyed;
        public bool IsLaunched;
        public long CreatedAt;
        public int Seed;

        public bool MassModifierEnabled;
        public bool MassEditModifierEnabled;
        public float Mass;
        public bool DensityModifierEnabled;
        public bool DensityEditModifierEnabled;
        /// <summary>
        /// CalculateSize divides by Density. A mass of 4.19 (4π/3) with density 1 gives 3·4.19/(4π)
        /// = 1, cube root 1, diameter 2. A density of zero gives an infinite scale.
        /// </summary>
        public float Density;
        public bool PositionLockedModifierEnabled;
        public bool PositionLockedEditModifierEnabled;
        public bool IsPositionLocked;
        public bool SpinSpeedModifierEnabled;
        public bool SpinSpeedEditModifierEnabled;
        public float SpinSpeed;
        public bool SpinAngleModifierEnabled;
        public bool SpinAngleEditModifierEnabled;
        public float SpinAngle;
        public bool RingColorModifierEnabled;
        public bool RingColorEditModifierEnabled;
        public ColorArray RingColor;

        // Planets, moons, gas giants and stars only.
        public bool ColorModifierEnabled;
        public bool ColorEditModifierEnabled;
        public ColorArray[] Colors;
        public ColorArray Color;
        public float Temperature;

        /// <summary>
        /// These four stay null until Initialize runs, as on the meteor models.
        /// </summary>
        public BodyAppearanceController AppearanceController;
        public BodyEventHandler EventHandler;
        public StandardDestructionHandler DestructionHandler;
        public BodySpin Spin;

        public void Initialize(BodyAppearanceController appearanceController, BodyEventHandler eventHandler,
            StandardDestructionHandler destructionHandler, BodySpin spin) {
            AppearanceController = appearanceController;
            EventHandler = eventHandler;
            DestructionHandler = destructionHandler;
            Spin = spin;
        }
    }
}
