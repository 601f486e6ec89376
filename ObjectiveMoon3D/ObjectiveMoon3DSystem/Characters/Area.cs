using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Collision;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using ModelEffect = IxveRix.Graphics.Shaders.ModelEffect;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class Area : GameObject
    {
        /// <summary>
        /// The actual delegate method that adds the current enemies and items to the area.
        /// This is implemented as a dynamic delegate method in the level code
        /// </summary>
        public delegate void initAreaMethodDelegate(Area area);
        public initAreaMethodDelegate InitArea;

        /// <summary>
        /// If true, then the area is in the camera's field of view
        /// </summary>
        public bool IsVisible;

        /// <summary>
        /// The items in this area
        /// </summary>
        public AreaItem[] Items;

        /// <summary>
        /// The enemies in this area
        /// </summary>
        public AreaEnemy[] Enemies;

        /// <summary>
        /// Indices of the main menu areas (main menu level's areas).
        /// </summary>
        public const int MENU_TITLE = 0, INSTRUCTIONS = 1, CREDITS = 2, MOREINFO = 3, SETTINGS = 4, LEVELPICKER = 5;

        public Area(string name, int loaderIndex, int modelIndex, Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
                             bool hasCollisionData, initAreaMethodDelegate initArea)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, hasCollisionData)
        {
            IsVisible = true;

            InitArea = initArea;
            InitArea(this);

            shieldRespawnTime = 15.0f; ///15 sec
        }

        public override void Dispose()
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    Items[i].Dispose(); Items[i] = null;
                }
                Items = null;
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    Enemies[i].Dispose(); Enemies[i] = null;
                }
                Enemies = null;
            }

            base.Dispose();
        }

        public override void Update()
        {

            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    if (Items[i].Active)
                    {
                        Items[i].Update();
                    }
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    if (Enemies[i].Active)
                    {
                        Enemies[i].Update();
                    }
                }
            }

            base.Update();
        }

        public override void UpdateAI(float dt)
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    ///if the shield item dies, we must 
                    ///activate it after a period of time and reset its values
                    if (Items[i] is ShieldItem)
                    {
                        if (!Items[i].Active)
                        {
                            shieldRespawnTime -= dt;
                            if (shieldRespawnTime <= 0)
                            {
                                shieldRespawnTime = 15.0f;
                                Items[i].Active = true;
                                Items[i].ParticleSystemsList[0].RunOnce = false;
                            }
                        }
                    }

                    if (Items[i].Active)
                    {
                        Items[i].UpdateAI(dt);
                    }
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    if (Enemies[i].Active)
                    {
                        Enemies[i].UpdateAI(dt);
                    }
                }
            }

            base.UpdateAI(dt);
        }

        public override void ResetForNextLevel()
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    Items[i].ResetForNextLevel();
                    Items[i].Reset();
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    Enemies[i].ResetForNextLevel();
                    Enemies[i].Reset();
                    Enemies[i].UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                    Enemies[i].TransformCollisionDataToWorld();
                    Enemies[i].TransformCollisionDataToWorld();
                }
            }

            base.ResetForNextLevel();
        }

        /// <summary>
        /// This function is called only when the visibility status of the current area changes.
        /// This makes every item, enemy, etc associated with this area to be rendered only when
        /// the area is visible.
        /// </summary>
        public void UpdateElementsAccordingToVisibility()
        {
            if (ParticleSystemsList != null)
            {
                for (int i = 0; i < ParticleSystemsList.Count; i++)
                {
                    ParticleSystemsList[i].RunOnce = !IsVisible;
                    ParticleSystemsList[i].IsVisible = IsVisible;
                }
            }

            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    Items[i].UpdateElementsAccordingToVisibility(IsVisible);
                    if (IsVisible && Items[i].ParticleSystemsList != null)
                    {
                        Items[i].ParticleSystemsList[0].ResetSystem();
                    }
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    Enemies[i].UpdateElementsAccordingToVisibility(IsVisible);
                }
            }
        }

        /// <summary>
        /// Element rendering without shaders
        /// </summary>
        public void DrawElements(Camera camera)
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    if (Items[i].Active)
                    {
                        Items[i].Draw(camera);
                    }
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    if (Enemies[i].Active)
                    {
                        Enemies[i].Draw(camera);
                    }
                }
            }
        }

        /// <summary>
        /// Element rendering with shaders
        /// </summary>
        public void DrawElements(ModelEffect.ModelEffectType effectType, Camera camera)
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    if (Items[i].Active) { Items[i].Draw(effectType, camera); }
                }
            }

            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    if (Enemies[i].Active) { Enemies[i].Draw(effectType, camera); }
                }
            }
        }

        /// <summary>
        /// This is the enemies and the items the player encounters.
        /// This function is only called when the player
        /// is in the area. This improves performance since we don't do anything
        /// when the player is in an area where the enemy and items don't exist
        /// </summary>
        public void CheckCollisionWithItems(MainCharacter player)
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Length; i++)
                {
                    if (Items[i].Active)
                    {
                        if (Items[i].CollisionWith(player, true))
                        {
                            if (!(Items[i] is DoorSwitch)) { Items[i].Active = false; }
                            Items[i].AffectPlayer(ref player);
                        }
                    }
                }
            }
        }

        public void CheckCollisionWithEnemies(GameObject gameObject)
        {
            if (Enemies != null)
            {
                for (int i = 0; i < Enemies.Length; i++)
                {
                    if (Enemies[i].Active) { gameObject.CollisionWith(Enemies[i], true); }
                }
            }
        }

        private float shieldRespawnTime;
    }
}
