// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Content): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md), and the game's content (art, shaders, fonts) is missing.
// Load returns a blank placeholder per asset name, cached like XNA's loaded assets; a model is a blank box
// of the size that the game's code implies for its asset folder (the sizes table below).

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>Loads content: placeholders for textures, fonts, effects and models.</summary>
    public class ContentManager : IDisposable
    {
        private readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        /// <summary>
        /// Placeholder model sizes, in model units: the first row whose part is in the asset name gives the box's
        /// half width (X and Z), half height (Y) and the height of its centre. Anything else is a unit cube.
        /// </summary>
        private static readonly (string Part, float HalfWidth, float HalfHeight, float CentreY)[] sizes =
        {
            // The ship: its two parts stacked; the spot child sits on its top (55.586).
            ("Models\\ship", 27.793f, 55.586f, 0), ("\\MainCharacter", 27.793f, 55.586f, 0),
            // A ship part: half the ship; the top part's spot sits on its top (27.793).
            ("\\ShipParts\\", 27.793f, 27.793f, 0),
            // Items (and the flag): their particles circle them 25 units out.
            ("\\Items\\", 20, 20, 0), ("Models\\Flag", 20, 20, 0),
            // Menu items: the particles of their side ornaments stand 173 units out; the items stand 45 apart.
            ("\\MenuItems\\", 150, 25, 0),
            // Enemies scaled to their beam or sensor length span one unit: beams between their emitters, the sensor
            // from the detector out along Y (the line it draws).
            ("LaserBeamEnemy", 0.5f, 0.01f, 0), ("RotatingLasersLaserEnemy", 0.5f, 0.01f, 0), ("DoorBeamEnemy", 0.5f, 2, 0),
            ("RotatingDetectorSensorEnemy", 0.01f, 0.5f, 0.5f),
            // The spike's pine hides in its box (sparks at 20) and travels 24.86 out of it.
            ("SpikePineEnemy", 4, 19, 0),
            // Emitters (particles 2 units out at scale 2), the turret's base (its aim sits 17 up), the hammer (sparks
            // 100 down), the sliding door (particles 18 up and 5 aside), projectiles (launched 40 out of their aim).
            ("LaserEmitterEnemy", 5, 5, 0), ("TurretBaseEnemy", 17, 17, 0), ("HammerEnemy", 30, 100, 0),
            ("SlidingDoorEnemy", 5, 18, 0), ("TurretBulletEnemy", 5, 5, 0), ("HomingMissileEnemy", 5, 10, 0),
            ("RotatingDetectorRocketEnemy", 5, 10, 0),
            ("\\Enemies\\", 20, 20, 0)
        };

        /// <summary>
        /// A level area's models span its 800 x 628 cell of the level grid with a post at each corner, set in so
        /// far that the bounding spheres of four cells around a corner never reach the ship together.
        /// </summary>
        private static readonly Vector3[] areaPosts =
        {
            new Vector3(-362, -287, 0), new Vector3(362, -287, 0), new Vector3(-362, 287, 0), new Vector3(362, 287, 0)
        };

        /// <summary>Creates a content manager.</summary>
        public ContentManager(IServiceProvider serviceProvider)
        {
            RootDirectory = "";
        }

        /// <summary>Folder the assets are read from.</summary>
        public string RootDirectory { get; set; }

        /// <summary>Loads an asset: the same placeholder for the same name until Unload.</summary>
        public virtual T Load<T>(string assetName)
        {
            object asset;
            if (loaded.TryGetValue(assetName, out asset) && asset is T)
                return (T)asset;

            if (typeof(T) == typeof(Texture2D) || typeof(T) == typeof(Texture))
                asset = new Texture2D(assetName, 64, 64);
            else if (typeof(T) == typeof(SpriteFont))
                asset = new SpriteFont();
            else if (typeof(T) == typeof(Effect))
                asset = new Effect(null);
            else if (typeof(T) == typeof(Model))
                asset = NewModel(assetName);
            else
                throw new ContentLoadException("No placeholder for " + typeof(T).Name + " asset " + assetName);

            loaded[assetName] = asset;
            return (T)asset;
        }

        /// <summary>The placeholder model of an asset: posts for a level area, else a box from the sizes table.</summary>
        private static Model NewModel(string assetName)
        {
            if (assetName.Contains("\\Levels\\"))
                return new Model(new Vector3(5), areaPosts);
            foreach (var size in sizes)
            {
                if (assetName.Contains(size.Part))
                    return new Model(new Vector3(size.HalfWidth, size.HalfHeight, size.HalfWidth), new Vector3(0, size.CentreY, 0));
            }
            return new Model(new Vector3(0.5f), Vector3.Zero);
        }

        /// <summary>Forgets all loaded assets.</summary>
        public virtual void Unload()
        {
            loaded.Clear();
        }

        /// <summary>Unloads the assets.</summary>
        public void Dispose()
        {
            Unload();
        }
    }

    /// <summary>Thrown when an asset cannot be loaded.</summary>
    public class ContentLoadException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public ContentLoadException(string message) : base(message)
        {
        }
    }
}
