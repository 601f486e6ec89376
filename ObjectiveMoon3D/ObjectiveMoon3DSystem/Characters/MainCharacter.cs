/*
 * Flies the player's ship. Each frame, BehaveToInput turns gamepad or keyboard input into rotor or
 * booster impulses on the rigid body. The same pass runs down the fuel, battery, shield,
 * invulnerability, pause and slow-motion timers and raises the low-health and low-fuel warnings.
 * UpdateAI then lines the particle emitters and the two shared engine lights up with the ship's
 * current orientation. Collisions cost health according to impact speed and spin; zero health or
 * an empty game timer sets ShipExploded, after which ExplodeShip swaps the ship for two
 * free-flying part bodies and a ghost object, and ResetShip or ResetForNextLevel undoes that swap.
 * Much of the state lives in GameEngine globals: lights, tint loaders, sound engine, game timer
 * and slow-motion factor.
 */
using System;
using System.Collections.Generic;
using IxveRix.Input;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using IxveRix.Graphics;
using TransitionEffect = IxveRix.Graphics.Shaders.TransitionEffect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.Physics;
// Novas includes
using Microsoft.Xna.Framework.Input;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Player ship with two propulsion modes: a booster that applies direct impulses, and a rotor
    /// whose spin builds up over frames and then produces lift.
    /// </summary>
    public class MainCharacter : PhysicsObject
    {
        /// <summary>
        /// Rotor mode state. Speed rises by the step on each thrust call, up to 750, and otherwise
        /// falls by the friction of 5 per frame. The lift each frame is speed times rotorLiftPower
        /// times dt.
        /// </summary>
        float rotorRotationSpeed, rotorRotationSpeedStep, rotorRotationSpeedFriction, rotorMaxRotationSpeed;
        /// <summary>
        /// rotorLiftPower is the live value. LowFuel switches it to the no-fuel figure of 11.5, and
        /// the fuel check in BehaveToInput restores the with-fuel figure of 20.
        /// </summary>
        float rotorLiftPower, rotorLiftPowerWithFuel, rotorLiftPowerNoFuel;
        float bodyRotationForce;
        /// <summary>
        /// When true, thrust and steering use the booster, with direct impulses and the higher fuel
        /// rate. When false, thrust winds up the rotor instead.
        /// </summary>
        public bool boosterIsOn;
        float boosterLiftPower;
        /// <summary>
        /// Angle accumulated by Controls_RotateSpot and compared against ±45 before each further
        /// step. Controls_ResetSpot and ResetForNextLevel return it to zero.
        /// </summary>
        float spotRotation;
        /// <summary>
        /// References to GameEngine lights 0 and 1, not copies. Index 0 is the spotlight that
        /// UpdateAI moves. Index 1 is the booster glow, which UpdateAI also places over the ship at
        /// height 30. The ship part objects are given these same two lights.
        /// </summary>
        public Light[] lightsList;
        /// <summary>
        /// Sideways spread of the booster flame emitter along the body X axis. It is 3 while idling
        /// and 10 while thrusting.
        /// </summary>
        float emitRange;
        /// <summary>
        /// Up to three indices into the level's area array for areas whose bounding sphere overlaps
        /// the ship's; -1 marks an empty slot.
        /// </summary>
        public int[] potentialAreas;
        /// <summary>
        /// Each warning kind plays its sound once, then stays silent until its flag in
        /// warningHealthUsed, warningFuelUsed or warningLivesUsed is cleared again.
        /// </summary>
        private enum WarningType {LOWHEALTH, LOWFUEL, LASTLIFE};

        private int health;
        /// <summary>
        /// Setting Health does not simply assign. Raising it always works and is capped at 100.
        /// Lowering it only works while Shield and Invulnerability are both zero, and the loss is
        /// scaled by the difficulty's damage factor.
        /// </summary>
        public int Health
        {
            get { return health; }
            set
            {
                if (value > health)
                {
                    health = value;
                    if (health > 100) health = 100;
                }
                else if (Shield == 0 && Invulnerability == 0)
                {
                    if (value == 0)
                        health = 0;
                    else
                    {
                        // Worked example: with health 80, a new value of 60 and DamageFactor 1.5,
                        // the loss of 20 becomes 30, leaving 50. Assigning exactly 0 skips the
                        // factor, and the result is floored at 0.
                        health -= (int) ((health - value) * Difficulty.DamageFactor);
                        if (health < 0) health = 0;
                    }
                }
                
            }
        }
        /// <summary>
        /// Starts at 100. Every fuel-using control subtracts rate times dt times
        /// Difficulty.FuelFactor. At or below zero, BehaveToInput clamps it to 0 and calls LowFuel
        /// on every frame.
        /// </summary>
        public float Fuel;
        float boosterFuelConsumption;
        float boosterIdleFuelConsumption;
        float rotorFuelConsumption;
        /// <summary>
        /// Blink phase timers for the low-health and low-fuel indicators. They accumulate
        /// Utility.ElapsedTime and wrap back to 0 once past 1.
        /// </summary>
        float elapsedHealthItem;
        float elapsedFuelItem;
        public bool ShipExploded;
        ShipPart ShipPart_Top, ShipPart_Bottom;
        /// <summary>
        /// Averaged contact normal, recorded only when a collision itself drops health to zero.
        /// ExplodeShip treats a zero vector as meaning there was no such hit, and clears the field
        /// again afterwards.
        /// </summary>
        Vector3 NormalAtLastHit;
        /// <summary>
        /// Object placed at the wreck after an explosion, but only while game time remains. It is
        /// removed from the level's object list again on reset or dispose.
        /// </summary>
        IxveRix.GameObject ShipSoul;
        /// <summary>
        /// Widens the spotlight cone by half a unit per point. It drains at 2 per second, but only
        /// while timeToPause is not running.
        /// </summary>
        public float Battery;
        /// <summary>
        /// Seconds of shield left. While positive, the Health setter and CollisionResponse apply no
        /// damage, and the tint pulses.
        /// </summary>
        public float Shield;
        float shieldFactor;
        Vector4 shieldTintColor;
        Vector4 initialShieldTintColor;
        public int Lives;
        /// <summary>
        /// Seconds during which damage is ignored. ResetShip sets it to 2 so that a respawned ship
        /// cannot be hit immediately.
        /// </summary>
        public float Invulnerability;
        float invulnerabilityFactor;
        Vector4 invulnerabilityTintColor;
        Vector4 initialInvulnerabilityTintColor;
        /// <summary>
        /// Latches that keep each warning sound from restarting every frame. GotHealth, GotFuel,
        /// GotLife and the reset methods clear them.
        /// </summary>
        bool warningHealthUsed, warningFuelUsed, warningLivesUsed;
        /// <summary>
        /// Remaining controller vibration time. BehaveToInput counts it down and stops the motors
        /// once it goes below zero.
        /// </summary>
        public float vibrateTime;
        public int LastLevelScore;
        private float timeToPause;
        /// <summary>
        /// Assigning through the property caps the value at 15 seconds. While positive,
        /// BehaveToInput keeps the game timer paused and suspends the shield, battery and
        /// slow-motion drains.
        /// </summary>
        public float TimeToPause
        {
            get { return timeToPause; }
            set
            {
                timeToPause = value;
                if (timeToPause > 15)
                    timeToPause = 15;
            }
        }
        
        private float timeToSlowMotion;
        /// <summary>
        /// Assigning through the property caps the value at MaxSlowMotionTime. Internal code writes
        /// the field directly, in some places on purpose, to reach 0 or -1.
        /// </summary>
        public float TimeToSlowMotion
        {
            get { return timeToSlowMotion; }
            set
            {
                timeToSlowMotion = value;
                if (timeToSlowMotion > MaxSlowMotionTime)
                    timeToSlowMotion = MaxSlowMotionTime;
            }
        }

        public float MaxSlowMotionTime;
        public bool SlowMotionActive;
        /// <summary>
        /// Seconds needed to refill the slow-motion budget from empty. The refill adds
        /// MaxSlowMotionTime / 30 per second, so the full 10 returns in 30 seconds.
        /// </summary>
        private float SlowMotionRechargeTime;
        public GameDifficulty Difficulty;

        public MainCharacter(string name, int loaderIndex, int modelIndex, Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
            Vector3 initialVelocity, Vector3 initialAngularVelocity, RigidBodyShape bodyShape, bool hasCollisionData)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, initialVelocity, initialAngularVelocity, bodyShape, hasCollisionData, true)
        {
            CastShadows = false;

            // Child 0 is the rotor, which BehaveToInput spins about its own Y axis. Child 1 is the
            // spot, which Controls_RotateSpot tilts about Z and whose Y axis UpdateAI uses as the
            // spotlight direction.
            Children = new IxveRix.GameObject[2];
            // Child: ShipRotor
            Children[0] = new IxveRix.GameObject("Child_ShipRotor", 23, 1, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);
            // Child: ShipSpot
            Children[1] = new IxveRix.GameObject("Child_ShipSpot", 23, 2, new Vector3(0, 55.586f, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);
            Children[0].CastShadows = Children[1].CastShadows = false;

            rotorRotationSpeed = 0;
            rotorRotationSpeedStep = 30;
            rotorRotationSpeedFriction = 5;
            rotorMaxRotationSpeed = 750;
            rotorLiftPowerWithFuel = 20;
            rotorLiftPowerNoFuel = 11.5f;
            rotorLiftPower = rotorLiftPowerWithFuel;
            bodyRotationForce = 100;
            boosterIsOn = true;
            boosterLiftPower = 40;
            spotRotation = 0;

            // The rest of the class reads list index 1 as this booster fire system, index 2 as the
            // shield system and indices 3 to 6 as the four brake systems.
            AddParticleSystem(new PSBoosterFire(false, true, 70, new Vector3(0, -0, 0)));
            AddParticleSystem(new PSShield(false, true, 120, Vector3.Zero));
            // Throughout the class, setting RunOnce to true is how a system is switched off and
            // false is how it is switched on. The shield starts off.
            ParticleSystemsList[2].RunOnce = true;
            AddParticleSystem(new PSBoosterBrake(false, true, 30, new Vector3(0, -0, 0)));
            AddParticleSystem(new PSBoosterBrake(false, true, 30, new Vector3(0, -0, 0)));
            AddParticleSystem(new PSBoosterBrake(false, true, 30, new Vector3(0, -0, 0)));
            AddParticleSystem(new PSBoosterBrake(false, true, 30, new Vector3(0, -0, 0)));
            // Starts the four brake emitters switched off until the brake control is used.
            TurnOFFBrakeEffect();

            // Both lights come from the graphics engine, so moving or dimming them here changes
            // what the renderer draws.
            lightsList = new Light[2];
            lightsList[0] = GameEngine.GraphicsEngine.Lights[0];
            lightsList[1] = GameEngine.GraphicsEngine.Lights[1];
            emitRange = 3;
            // -1 marks every slot as empty until UpdatePotentialAreas fills it.
            potentialAreas = new int[3];potentialAreas[0] = potentialAreas[1] = potentialAreas[2] = -1;
            health = 100;
            Fuel = 100;
            boosterFuelConsumption = 2.1f;
            rotorFuelConsumption = 0.9f;
            boosterIdleFuelConsumption = 0.3f;
            elapsedHealthItem = 0;
            elapsedFuelItem = 0;
            Battery = 0;
            Shield = 0;
            // Shield tint whose red and blue channels BehaveToInput sweeps between 0.2 and 1.0 to
            // make it pulse.
            initialShieldTintColor = new Vector4(1.0f, 0.0f, 1.0f, 1.0f);
            shieldTintColor = initialShieldTintColor;
            Lives = 3;
            Invulnerability = 0;
            // Invulnerability tint, starting over-bright at 2.0 on red, green and blue and swept
            // down to 0.2 and back.
            initialInvulnerabilityTintColor = new Vector4(2.0f, 2.0f, 2.0f, 1.0f);
            invulnerabilityTintColor = initialInvulnerabilityTintColor;
            warningHealthUsed = warningFuelUsed = warningLivesUsed = false;

            // ShipPart_Top
            ShipPart_Top = new ShipPart
            (
                "ShipPart_Top",
                24,
                0,
                Vector3.Zero,
                new Vector3(0, 0, 0),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(1, 1, 1),
                Vector3.Zero,
                Vector3.Zero,
                RigidBodyShape.BoundingSphere,
                true,
                true
            );
            // The half-scale top part carries its own spot child at 27.793, half the ship's 55.586
            // offset, so the spotlight still has a child to follow after the ship breaks apart.
            ShipPart_Top.Children = new IxveRix.GameObject[1];
            ShipPart_Top.Children[0] = new IxveRix.GameObject("Spot", 23, 2, new Vector3(0, 27.793f, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            ShipPart_Top.light = lightsList[0];
            ShipPart_Top.CastShadows = false;

            // ShipPart_Bottom
            ShipPart_Bottom = new ShipPart
            (
                "ShipPart_Bottom",
                24,
                1,
                Vector3.Zero,
                new Vector3(0, 0, 0),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(1, 1, 1),
                Vector3.Zero,
                Vector3.Zero,
                RigidBodyShape.BoundingSphere,
                true,
                true
            );
            ShipPart_Bottom.light = lightsList[1];

            //ShipSoul
            ShipSoul = new IxveRix.GameObject("ShipSoul", 23, 3, Vector3.Zero, Vector3.Zero, new Vector3(0.5f, 0.5f, 0.5f));
            ShipSoul.CastShadows = false;

            // The slow-motion budget starts full at 10 seconds and refills over 30 seconds while
            // slow motion is inactive.
            MaxSlowMotionTime = 10f;
            timeToSlowMotion = MaxSlowMotionTime;
            SlowMotionRechargeTime = 30;
            SlowMotionActive = false;
        }



        /// <summary>
        /// Detaches the ghost object and both ship parts from the level and physics lists before
        /// disposing them, then removes the ship from the level's physics list before the base
        /// cleanup runs.
        /// </summary>
        public override void Dispose()
        {
            // Only this object's references to the lights are cleared; the Light instances stay in
            // the graphics engine.
            lightsList[0] = lightsList[1] = null;
            GameEngine.thisGame.CurrentLevel.ObjectsList.Remove(ShipSoul); ShipSoul.Dispose(); ShipSoul = null;
            GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Top);
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Top); ShipPart_Top.Dispose();
            ShipPart_Top = null;
            GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Bottom);
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Bottom);  ShipPart_Bottom.Dispose();
            ShipPart_Bottom = null;
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
            
            base.Dispose();
        }

        /// <summary>
        /// Runs once per frame. It first maps input to the control methods, then runs the stat and
        /// timer updates, then applies the ongoing effects: rotor lift, pause, slow motion and
        /// vibration.
        /// </summary>
        public override void BehaveToInput(float dt)
        {
            // On the main menu the ship only responds while the instructions item is selected.
            // Otherwise the whole method returns, including the stat updates further down.
            if (GameEngine.thisGame.CurrentLevel is OM3DMainMenu)
                if ((GameEngine.thisGame.CurrentLevel as OM3DMainMenu).selectedMenuItem != OM3DMainMenu.MenuItemType.INSTRUCTIONS)
                    return;

            if (SlowMotionActive)
            {
                // ActivateSlowMotion sets the factor to 0.33333, so dt is scaled by about 3: a
                // 0.016 step becomes about 0.048. Every drain and countdown below uses this scaled
                // dt.
                dt *= 1.0f / GameEngine.SlowMotionFactor;
            }
            InputHandler inputEngine = GameEngine.InputEngine;
            int p = (int) GameEngine.PlayerIndex;
            if (inputEngine.GamePads[p].IsConnected)
            {
                ButtonHandler buttonHandler = inputEngine.ButtonHandler;
                GamePadState GPState = inputEngine.ButtonHandler.GamePads[p];
                if (buttonHandler.WasButtonPressed(p, Buttons.X))
                    Controls_ToggleBooster();
                if (GPState.ThumbSticks.Left.X != 0)
                {
                    Controls_RotateShip(GPState.ThumbSticks.Left.X, dt);
                    // Angular friction is 1.0 while there is steering input and drops to 0.95 when
                    // the stick is centred.
                    RigidBody.AngularFriction = 1.0f;
                }
                else
                    RigidBody.AngularFriction = 0.95f;
                if (GPState.Triggers.Right != 0)
                    Controls_Thrust(GPState.Triggers.Right, dt);
                else
                {
                    // The idle path runs only when there is neither thrust nor steering, because
                    // steering with the booster on already calls ThrustOn.
                    if (GPState.ThumbSticks.Left.X == 0)
                        Controls_NoMovement(dt);
                    // The rotor slows by a fixed 5 per frame, not per second, so a rotor at the
                    // maximum of 750 takes 150 frames to stop.
                    if (rotorRotationSpeed > 0)
                    {
                        rotorRotationSpeed -= rotorRotationSpeedFriction;
                        if (rotorRotationSpeed < 0) rotorRotationSpeed = 0;
                    }
                }
                if (GPState.IsButtonDown(Buttons.B))
                    Controls_BackwardsMovement();
                if (GPState.Triggers.Left != 0)
                    Controls_EmergencyBrake(GPState.Triggers.Left);
                else
                    TurnOFFBrakeEffect();
                if (GPState.ThumbSticks.Right.X != 0)
                    Controls_RotateSpot(GPState.ThumbSticks.Right.X);
                if (buttonHandler.WasButtonPressed(p, Buttons.RightStick))
                    Controls_ResetSpot();
                // Self-destruct and slow motion are disabled on the main menu.
                if (!(GameEngine.thisGame.CurrentLevel is OM3DMainMenu))
                {
                    if (buttonHandler.WasButtonPressed(p, Buttons.Y))
                        Controls_ExplodeShip();
                    if (buttonHandler.WasButtonPressed(p, Buttons.LeftStick))
                        ActivateSlowMotion();
                }
            }
            else
            {
                KeyboardHandler keyboardManager = inputEngine.KeyboardState;
                if (keyboardManager.WasKeyPressed(Keys.LeftShift))
                    Controls_ToggleBooster();
                // Right arrow wins over left arrow when both are held, so steering value is always
                // -1, 0 or +1.
                if (keyboardManager.IsKeyDown(Keys.Right))
                {
                    Controls_RotateShip(1, dt);
                    RigidBody.AngularFriction = 1.0f;
                }
                else if (keyboardManager.IsKeyDown(Keys.Left))
                {
                    Controls_RotateShip(-1, dt);
                    RigidBody.AngularFriction = 1.0f;
                }
                else
                    RigidBody.AngularFriction = 0.95f;
                if (keyboardManager.IsKeyDown(Keys.Up))
                    Controls_Thrust(1, dt);
                else
                {
                    if (keyboardManager.IsKeyDown(Keys.Right) == false && keyboardManager.IsKeyDown(Keys.Left) == false)
                        Controls_NoMovement(dt);
                    if (rotorRotationSpeed > 0)
                    {
                        rotorRotationSpeed -= rotorRotationSpeedFriction;
                        if (rotorRotationSpeed < 0) rotorRotationSpeed = 0;
                    }
                }
                if (keyboardManager.IsKeyDown(Keys.Down))
                    Controls_BackwardsMovement();
                if (keyboardManager.IsKeyDown(Keys.Space))
                    Controls_EmergencyBrake(1);
                else
                    TurnOFFBrakeEffect();
                if (keyboardManager.IsKeyDown(Keys.OemPlus))
                    Controls_RotateSpot(1);
                else if (keyboardManager.IsKeyDown(Keys.OemMinus))
                    Controls_RotateSpot(-1);
                if (!(GameEngine.thisGame.CurrentLevel is OM3DMainMenu))
                {
                    if (keyboardManager.WasKeyPressed(Keys.B))
                        Controls_ExplodeShip();
                    if (inputEngine.KeyboardState.WasKeyPressed(Keys.LeftAlt))
                        ActivateSlowMotion();
                }
            }
            #region Health, Fuel, Waring and other stuff updates
            // Running out of game time is treated exactly like losing all health.
            if (GameEngine.GameTimer.CurrentTime <= 0)
            {
                health = 0;
                LowHealth();
                ShipExploded = true;
            }
            // Health is clamped at 0, and ShipExploded is set for the explosion to be carried out.
            if (health <= 0)
            {
                health = 0;
                LowHealth();
                ShipExploded = true;
            }
            else if (health < 25)
            {
                LowHealth();
                Warning(WarningType.LOWHEALTH);
            }
            // Zero fuel is re-handled on every frame: the booster is forced off and lift drops.
            // Any positive fuel restores the full rotor lift.
            if (Fuel <= 0)
            {
                Fuel = 0;
                LowFuel();
                Warning(WarningType.LOWFUEL);
            }
            else            
                rotorLiftPower = rotorLiftPowerWithFuel;
            // The battery drain uses the scaled dt, so it runs faster during slow motion.
            if (Battery > 0 && timeToPause <= 0)
                Battery -= 2 * dt;
            if (Shield > 0)
            {
                if(timeToPause <= 0)
                    Shield -= dt;
                // Ping-pong pulse: the step flips to +4·dt at 0.2 and to -4·dt at 1.0. Each sweep
                // of 0.8 therefore takes about 0.2 seconds of dt.
                if (shieldTintColor.X <= 0.2f)
                    shieldFactor = 4 * dt;
                else if (shieldTintColor.X >= initialShieldTintColor.X)
                    shieldFactor = -4 * dt;
                shieldTintColor.X += shieldFactor;
                shieldTintColor.Z += shieldFactor;
                GameEngine.Loaders[23][0].SetTintColor(shieldTintColor);
                GameEngine.Loaders[23][1].SetTintColor(shieldTintColor);
                GameEngine.Loaders[23][2].SetTintColor(shieldTintColor);
            }
            else if (Shield != 0)
            {
                // Runs only on the frame the shield crosses zero, because the field is then set to
                // exactly 0 and this branch will not match again.
                Shield = 0;
                GameEngine.Loaders[23][0].RestoreTintColor();
                GameEngine.Loaders[23][1].RestoreTintColor();
                GameEngine.Loaders[23][2].RestoreTintColor();
                ParticleSystemsList[2].RunOnce = true;
            }
            if (Invulnerability > 0)
            {
                Invulnerability -= dt;
                // Invulnerability reuses the shield particle system with a gray colour; the
                // shield's own tint takes precedence when both are active.
                ParticleSystemsList[2].RunOnce = false;
                if (Shield == 0)
                {
                    // The same ping-pong as the shield, starting from 2.0: a sweep of 1.8 at 4 per
                    // second takes about 0.45 seconds.
                    if (invulnerabilityTintColor.X <= 0.2f)
                        invulnerabilityFactor = 4 * dt;
                    else if (invulnerabilityTintColor.X >= initialInvulnerabilityTintColor.X)
                        invulnerabilityFactor = -4 * dt;
                    invulnerabilityTintColor.X += invulnerabilityFactor;
                    invulnerabilityTintColor.Y += invulnerabilityFactor;
                    invulnerabilityTintColor.Z += invulnerabilityFactor;
                    GameEngine.Loaders[23][0].SetTintColor(invulnerabilityTintColor);
                    ParticleSystemsList[2].Settings.Colors[0] = Color.Gray; 
                }
            }
            else if (Invulnerability != 0)
            {
                Invulnerability = 0;
                // The shield particles and the tint of loader slot 0 are only turned off when no
                // shield is still running on top.
                if (Shield <= 0)
                {
                    ParticleSystemsList[2].RunOnce = true;
                    GameEngine.Loaders[23][0].RestoreTintColor();
                }
            }
            if (Lives <= 0)
            {
                Warning(WarningType.LASTLIFE);
            }
            #endregion Health, Fuel, Waring and other stuff updates

            #region Active update actions
            // Rotor lift worked example: at speed 750, with-fuel power 20 and dt 0.016, the upward
            // impulse is 240 for this frame. Without fuel it drops to 138.
            if (rotorRotationSpeed != 0)
            {
                Children[0].RotateAroundAxisBy(ref Children[0].BodyCoordinates.LocalY, rotorRotationSpeed * dt);
                RigidBody.ApplyImpulseForce(new Force(RigidBody.Position, BodyCoordinates.LocalY, rotorRotationSpeed * rotorLiftPower * dt));
            }
            // The game timer is paused again on every frame while the countdown is positive.
            if (timeToPause > 0)
            {
                timeToPause -= dt;
                GameEngine.GameTimer.Pause();
            }
            else if (timeToPause != 0)
            {
                // The reset methods set -1 so that this branch resumes the game timer on the next
                // frame.
                timeToPause = 0;
                GameEngine.GameTimer.Resume();
            }
            // The budget drains only while the pause is not running. The blur shrinks from 200 at
            // a full 10 seconds to 150 when empty, and the off sound starts in the last half
            // second. While slow motion is inactive, the budget refills at dt·10/30.
            if (SlowMotionActive)
            {
                if (timeToSlowMotion > 0)
                {
                    if (timeToPause <= 0)
                        timeToSlowMotion -= dt;
                    // Worked example: with 5 of 10 seconds left, the blur factor is 150 + 0.5·50 =
                    // 175.
                    EffectGlobals.BlurFactor = 150f + (timeToSlowMotion / (float) MaxSlowMotionTime) * 50f;
                    if (timeToSlowMotion < 0.5f && timeToPause <= 0 && GameEngine.SoundEngine.IsPlaying("slowmotionOFF") != true)
                        GameEngine.SoundEngine.Play("slowmotionOFF");
                    // The body's own time step is stretched by the same factor as the input dt.
                    RigidBody.TimeStepMultiplier = 1f / GameEngine.SlowMotionFactor;
                }
                else if (timeToSlowMotion != 0)
                {
                    // Running out of budget ends the effect once; zeroing the field stops this
                    // branch from firing again.
                    timeToSlowMotion = 0;
                    TurnOFFSlowMotionEffect();
                }
            }
            else if (timeToSlowMotion < MaxSlowMotionTime)
                timeToSlowMotion += dt * MaxSlowMotionTime / SlowMotionRechargeTime;
            if (vibrateTime > 0)
                vibrateTime -= dt;
            // The motors are stopped only after the countdown has passed below zero.
            if (vibrateTime < 0)
            {
                vibrateTime = 0;
                if (GameEngine.InputEngine.GamePads[(int) GameEngine.PlayerIndex].IsConnected)
                    GamePad.SetVibration(GameEngine.PlayerIndex, 0, 0);
            }
            #endregion Active update actions
        }

        /// <summary>
        /// The booster can always be switched off, but it can only be switched on while some fuel
        /// remains.
        /// </summary>
        private void Controls_ToggleBooster()
        {
            if (boosterIsOn)
                ToggleBooster();
            else if (!boosterIsOn && Fuel > 0)
                ToggleBooster();
        }

        /// <summary>
        /// Applies a sideways force at a point three bounding-sphere radii up the body Y axis,
        /// which tilts the ship. The force scales with the square of the mass.
        /// </summary>
        private void Controls_RotateShip(float value, float dt)
        {
            RigidBody.ApplyImpulseForce(new Force(RigidBody.Position + BodyCoordinates.LocalY * CollisionData.BoundingSphere.Radius * 3, BodyCoordinates.LocalX,
                value * bodyRotationForce * RigidBody.Mass * RigidBody.Mass));
            if (boosterIsOn)
            {
                // Both branches burn fuel in proportion to the size of the input. With value -0.5,
                // rate 2.1, dt 0.02 and a factor of 1, Fuel is increased by -0.021, so it drops by
                // 0.021.
                if (value > 0)
                    Fuel -= value * boosterFuelConsumption * dt * Difficulty.FuelFactor;
                else if (value < 0)
                    Fuel += value * boosterFuelConsumption * dt * Difficulty.FuelFactor;
                // Steering with the booster also shows the full thrust flame.
                ThrustOn();
            }
            else
            {
                if (value > 0)
                    Fuel -= value * rotorFuelConsumption * dt * Difficulty.FuelFactor;
                else if (value < 0)
                    Fuel += value * rotorFuelConsumption * dt * Difficulty.FuelFactor;
            }
        }

        /// <summary>
        /// In rotor mode, thrust only winds the rotor up; the lift itself is applied later in
        /// BehaveToInput. In booster mode, thrust pushes directly.
        /// </summary>
        private void Controls_Thrust(float value, float dt)
        {
            if (!boosterIsOn)
            {
                rotorRotationSpeed += value * rotorRotationSpeedStep;
                if (rotorRotationSpeed > rotorMaxRotationSpeed)
                    rotorRotationSpeed = rotorMaxRotationSpeed;
                Fuel -= value * rotorFuelConsumption * dt * Difficulty.FuelFactor;
            }
            else
            {
                // The booster impulse along body Y is 40 times the input times the mass squared.
                RigidBody.ApplyImpulseForce(new Force(RigidBody.Position, BodyCoordinates.LocalY,
                    boosterLiftPower * value * RigidBody.Mass * RigidBody.Mass));
                Fuel -= value * boosterFuelConsumption * dt * Difficulty.FuelFactor;
                ThrustOn();
            }
        }

        /// <summary>
        /// Idle booster: small, slow flame settings, the glow fades towards 0.5, and an idle fuel
        /// drain of 0.3 per second. With the rotor, nothing happens here.
        /// </summary>
        private void Controls_NoMovement(float dt)
        {
            if (boosterIsOn)
            {
                emitRange = 3;
                ParticleSystemsList[1].Settings.MinimumSize = 3;
                ParticleSystemsList[1].Settings.MaximumSize = 6;
                ParticleSystemsList[1].Settings.EmitPerSecond = 5;
                ParticleSystemsList[1].Settings.MinimumLifetime = 0.2f;
                ParticleSystemsList[1].Settings.MaximumLifetime = 0.5f;
                // The glow dims by 0.01 per call; from 1.0 it reaches 0.5 after about 50 frames.
                if (lightsList[1].Diffuse.X > 0.5f)
                {
                    lightsList[1].Diffuse.X -= 0.01f;
                    lightsList[1].Diffuse.Y -= 0.01f;
                    lightsList[1].Diffuse.Z -= 0.01f;
                }
                Fuel -= boosterIdleFuelConsumption * dt * Difficulty.FuelFactor;
            }
        }

        /// <summary>
        /// Pushes down along body Y with 15 times the current rotor lift power: 300 with fuel,
        /// 172.5 without.
        /// </summary>
        private void Controls_BackwardsMovement()
        {
            RigidBody.ApplyImpulseForce(new Force(RigidBody.Position, -BodyCoordinates.LocalY,
                15 * rotorLiftPower));
        }

        /// <summary>
        /// Pushes against the current velocity with a strength of 7.5 times the trigger value, and
        /// turns on the brake particles.
        /// </summary>
        private void Controls_EmergencyBrake(float value)
        {
            RigidBody.ApplyImpulseForce(new Force(RigidBody.Position, -RigidBody.Velocity,
                value * 7.5f));
            UpdateBrakeEffect();
        }
        /// <summary>
        /// Each call tilts the spot by 3 times the input. The limit is checked before each step, so
        /// with full input the angle goes from 0 to exactly 45 after 15 calls, while a partial
        /// input can end just past 45.
        /// </summary>
        private void Controls_RotateSpot(float value)
        {
            if (value > 0)
            {
                if (spotRotation < 45)
                {
                    spotRotation += value * 3;
                    Children[1].RotateAroundAxisBy(ref Children[1].BodyCoordinates.LocalZ, value * 3);
                }
            }
            else if (value < 0)
            {
                if (spotRotation > -45)
                {
                    spotRotation += value * 3;
                    Children[1].RotateAroundAxisBy(ref Children[1].BodyCoordinates.LocalZ, value * 3);
                }
            }            
        }
        /// <summary>
        /// Resets the spot child and zeroes the tracked angle, so the ±45 limit is measured from
        /// the start again.
        /// </summary>
        private void Controls_ResetSpot()
        {
            Children[1].Reset();
            spotRotation = 0;
        }
        /// <summary>
        /// Manual self-destruct. NormalAtLastHit stays zero here, so ExplodeShip uses the current
        /// velocity.
        /// </summary>
        private void Controls_ExplodeShip()
        {
            health = 0;
            LowHealth();
            ShipExploded = true;
        }



        /// <summary>
        /// Full thrust look: wider, faster and longer-lived flame, the rotor winds down, and the
        /// glow brightens by 0.01 per frame up to 1.
        /// </summary>
        private void ThrustOn()
        {
            emitRange = 10;
            ParticleSystemsList[1].Settings.MinimumSize = 6;
            ParticleSystemsList[1].Settings.MaximumSize = 10;
            ParticleSystemsList[1].Settings.EmitPerSecond = 50;
            ParticleSystemsList[1].Settings.MinimumLifetime = 1f;
            ParticleSystemsList[1].Settings.MaximumLifetime = 1.5f;
            if (rotorRotationSpeed > 0)
            {
                rotorRotationSpeed -= rotorRotationSpeedFriction;
                if (rotorRotationSpeed < 0) rotorRotationSpeed = 0;
            }
            if (lightsList[1].Diffuse.X < 1)
            {
                lightsList[1].Diffuse.X += 0.01f;
                lightsList[1].Diffuse.Y += 0.01f;
                lightsList[1].Diffuse.Z += 0.01f;
            }
        }

        /// <summary>
        /// Only index 3 is checked, because the brake systems are always switched on and off
        /// together.
        /// </summary>
        private void TurnOFFBrakeEffect()
        {
            if (ParticleSystemsList[3].RunOnce == false)
                ParticleSystemsList[3].RunOnce = ParticleSystemsList[4].RunOnce = 
                ParticleSystemsList[5].RunOnce = ParticleSystemsList[6].RunOnce = true;
        }

        /// <summary>
        /// Places the four brake emitters at the body-frame corners, ±6 along X and Z and 5 below
        /// the centre. Each fires downward at 85 with a 5-unit outward lean. They are recomputed on
        /// every call so they follow the ship's orientation.
        /// </summary>
        private void UpdateBrakeEffect()
        {
            ParticleSystemsList[3].RunOnce = ParticleSystemsList[4].RunOnce = 
                ParticleSystemsList[5].RunOnce = ParticleSystemsList[6].RunOnce = false;
            Vector3 localX = BodyCoordinates.LocalX * 1.0f;
            ParticleSystemsList[3].Settings.EmitRange = ParticleSystemsList[4].Settings.EmitRange = 
                ParticleSystemsList[5].Settings.EmitRange = ParticleSystemsList[6].Settings.EmitRange = localX;
            ParticleSystemsList[3].Settings.EmitPosition = position - BodyCoordinates.LocalY * 5 +
                BodyCoordinates.LocalX * 6 + BodyCoordinates.LocalZ * -6;
            ParticleSystemsList[3].Settings.MinimumVelocity = ParticleSystemsList[3].Settings.MaximumVelocity =
                BodyCoordinates.LocalY * -85 + BodyCoordinates.LocalX * 5 + BodyCoordinates.LocalZ * -5;
            ParticleSystemsList[4].Settings.EmitPosition = position - BodyCoordinates.LocalY * 5 +
                BodyCoordinates.LocalX * -6 + BodyCoordinates.LocalZ * -6;
            ParticleSystemsList[4].Settings.MinimumVelocity = ParticleSystemsList[4].Settings.MaximumVelocity =
                BodyCoordinates.LocalY * -85 + BodyCoordinates.LocalX * -5 + BodyCoordinates.LocalZ * -5;
            ParticleSystemsList[5].Settings.EmitPosition = position - BodyCoordinates.LocalY * 5 +
                BodyCoordinates.LocalX * 6 + BodyCoordinates.LocalZ * 6;
            ParticleSystemsList[5].Settings.MinimumVelocity = ParticleSystemsList[5].Settings.MaximumVelocity =
                BodyCoordinates.LocalY * -85 + BodyCoordinates.LocalX * 5 + BodyCoordinates.LocalZ * 5;
            ParticleSystemsList[6].Settings.EmitPosition = position - BodyCoordinates.LocalY * 5 +
                BodyCoordinates.LocalX * -6 + BodyCoordinates.LocalZ * 6;
            ParticleSystemsList[6].Settings.MinimumVelocity = ParticleSystemsList[6].Settings.MaximumVelocity =
                BodyCoordinates.LocalY * -85 + BodyCoordinates.LocalX * -5 + BodyCoordinates.LocalZ * 5;
        }

        /// <summary>
        /// Slow motion needs more than one second of budget and cannot be re-triggered while
        /// active. It sets the global factor, turns on the blur and sound, and switches the HUD bar
        /// textures.
        /// </summary>
        public void ActivateSlowMotion()
        {
            if (SlowMotionActive == false && timeToSlowMotion > 1)
            {
                GameEngine.SoundEngine.SetGlobalVariable("SlowMotion", 100);
                GameEngine.SoundEngine.Play("slowmotion_item");
                // A factor of 0.33333 means input dt and the body time step are both multiplied by
                // about 3.
                GameEngine.SlowMotionFactor = 0.33333f;
                EffectGlobals.BlurFactor = 150;
                
                GameEngine.GraphicsEngine.MotionBlurEffectON = true;
                SlowMotionActive = true;
                GameEngine.thisGame.CurrentLevel.Hud.Elements[HUD3D.SLOW_MOTION_BAR_CONTOUR_IDX].ChangeTexture(1);
                GameEngine.thisGame.CurrentLevel.Hud.Elements[HUD3D.SLOW_MOTION_BAR_IDX].ChangeTexture(1);
            }
            

        }

        /// <summary>
        /// Reverses everything ActivateSlowMotion set, and puts the body time step back to 1.
        /// </summary>
        private void TurnOFFSlowMotionEffect()
        {
            GameEngine.SoundEngine.SetGlobalVariable("SlowMotion", 0);
            SlowMotionActive = false;
            GameEngine.SlowMotionFactor = 1.0f;
            RigidBody.TimeStepMultiplier = 1.0f;
            GameEngine.GraphicsEngine.MotionBlurEffectON = false;
            // The HUD textures are only switched when the HUD has more than 20 elements.
            if (GameEngine.thisGame.CurrentLevel.Hud.Elements.Length > 20)
            {
                GameEngine.thisGame.CurrentLevel.Hud.Elements[HUD3D.SLOW_MOTION_BAR_CONTOUR_IDX].ChangeTexture(0);
                GameEngine.thisGame.CurrentLevel.Hud.Elements[HUD3D.SLOW_MOTION_BAR_IDX].ChangeTexture(0);
            }
        }

        /// <summary>
        /// Keeps emitters and lights positioned from the body axes, so effects follow the ship's
        /// tilt rather than the world axes. The base update runs last.
        /// </summary>
        public override void UpdateAI(float dt)
        {
            // After TurnOFFSlowMotionEffect has set the factor back to 1.0, this scaling leaves dt
            // unchanged.
            if (timeToSlowMotion > 0)
                dt *= 1.0f / GameEngine.SlowMotionFactor;

            // Particles position and direction
            // de acordo com a orientacao do proprio objeto (e nao do mundo)
            Vector3 localPosition = BodyCoordinates.LocalY * 10;
            // Booster flame emits from 10 units below the centre along body Y, moves down at 15,
            // and spreads by emitRange along body X.
            Vector3.Subtract(ref position, ref localPosition, out ParticleSystemsList[1].Settings.EmitPosition);
            localPosition = BodyCoordinates.LocalY * -15;
            ParticleSystemsList[1].Settings.MinimumVelocity = ParticleSystemsList[1].Settings.MaximumVelocity = localPosition;
            localPosition = BodyCoordinates.LocalX * emitRange;
            ParticleSystemsList[1].Settings.EmitRange = localPosition;
            // Shield or invulnerability particles are placed 7 units up the body Y axis, but only
            // while one of them is active.
            if (Shield > 0 || Invulnerability > 0)
            {
                localPosition = BodyCoordinates.LocalY * 7;
                Vector3.Add(ref position, ref localPosition, out ParticleSystemsList[2].Settings.EmitPosition);
            }
            
            //Dot and light for minimap
            if(!(GameEngine.thisGame.CurrentLevel is OM3DMainMenu))
            {
                // The glow light is pinned over the ship at a fixed height of 30, using only its X
                // and Y.
                lightsList[1].Position = new Vector3();
                lightsList[1].Position.X = position.X;
                lightsList[1].Position.Y = position.Y;
                lightsList[1].Position.Z = 30;
            }
            //spotlight
            localPosition = BodyCoordinates.LocalY * 25;
            Vector3.Add(ref position, ref localPosition, out lightsList[0].Position);
            // The spotlight sits 25 up body Y and points along the spot child's Y axis, turned by
            // the ship's orientation and normalised.
            Vector3.Transform(ref Children[1].BodyCoordinates.LocalY, ref LocalOrientationMatrix, out localPosition);
            Vector3.Normalize(ref localPosition, out lightsList[0].Direction);
            // Worked example: Battery 20 gives a cone of 50. When the battery runs out, the cone
            // is not narrowed here; the reset methods set it back to 40.
            if (Battery > 0)
                lightsList[0].Phi = 40 + Battery * 0.5f;

            base.UpdateAI(dt);
        }

        /// <summary>
        /// Uses the pre-collision velocities, so damage reflects the speed at impact rather than
        /// after the bounce. It plays an impact sound, applies damage, starts vibration, and then
        /// hands over to the base collision response.
        /// </summary>
        protected override void CollisionResponse(List<Vector3> interPtList, List<Vector3> normal1List, ref Vector3 averageNormal)
        {
            float vLength = RigidBody.VelocityPrev.Length();            
            float rLength = RigidBody.AngularVelocityPrev.Length();
            // Fast hits play the sound with the speed as a parameter. Slower hits with a spin
            // above 3 play it with 20 times the spin instead.
            if (vLength > 50)
            {
                GameEngine.SoundEngine.SetGlobalVariable("DistanceToShip", 0);
                GameEngine.SoundEngine.SetGlobalVariable("ShipSpeed", vLength);
                GameEngine.SoundEngine.Play("ship_hit");
            }
            else if (rLength > 3)
            {
                GameEngine.SoundEngine.SetGlobalVariable("DistanceToShip", 0);
                GameEngine.SoundEngine.SetGlobalVariable("ShipSpeed", rLength * 20);
                GameEngine.SoundEngine.Play("ship_hit");
            }
            // Any nonzero spin enters this block, but linear damage only counts above a speed of
            // 20. Shield or invulnerability block both kinds.
            if (Invulnerability <= 0 && Shield <= 0 && (vLength > 20 || rLength > 0))
            {                
                if (vLength > 20)
                {
                    if (vLength > 400)
                        vLength = 400;
                    // Worked example: speed 200 with a factor of 1 costs 200/400·50 = 25. Speeds
                    // of 400 or more cost the maximum of 50.
                    health -= (int)(vLength / 400 * 50 * Difficulty.DamageFactor);
                }                	
                // Spin damage is 2.5 per unit: a spin of 4 costs 10 at a factor of 1.
                health -= (int)(rLength * 2.5f * Difficulty.DamageFactor);
                if (health <= 0)
                {
                    health = 0;
                    LowHealth();
                    ShipExploded = true;
                    // The contact normal is kept only when this hit is the one that destroys the
                    // ship, so ExplodeShip can bounce the wreck off that surface.
                    NormalAtLastHit = averageNormal;
                }
            }
            // Vibration strength is speed/400, capped at 1: a speed of 100 gives 0.25 on both
            // motors for 0.25 seconds.
            if (vLength > 400)
                vLength = 400;
            if (!(GameEngine.thisGame.CurrentLevel is OM3DMainMenu))
            {
                vibrateTime = 0.25f;
                if (GameEngine.InputEngine.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
                    GamePad.SetVibration(GameEngine.PlayerIndex, vLength / (float)400, vLength / (float)400);
            }
            base.CollisionResponse(interPtList, normal1List, ref averageNormal);
        }

        /// <summary>
        /// Rebuilds potentialAreas from the currently visible areas by a sphere-to-sphere test. It
        /// then gives every colliding particle system of the ship exactly those areas' collision
        /// data as obstacles.
        /// </summary>
        public void UpdatePotentialAreas(ref Area[] areas, ref List<int> potentialVisibleAreas)
        {
            potentialAreas[0] = potentialAreas[1] = potentialAreas[2] = -1;
            int j = 0;
            // Matches are packed from slot 0 upwards. The array has three slots, so this relies on
            // no more than three visible areas overlapping the ship at once.
            for (int i = 0; i < potentialVisibleAreas.Count; i++)
                if (areas[potentialVisibleAreas[i]].CollisionData != null &&
                    MathGeometry.SphereToSphereIntersection(ref CollisionData.BoundingSphere.Center, CollisionData.BoundingSphere.Radius,
                    ref areas[potentialVisibleAreas[i]].CollisionData.BoundingSphere.Center,
                    areas[potentialVisibleAreas[i]].CollisionData.BoundingSphere.Radius))
                    potentialAreas[j++] = potentialVisibleAreas[i];
            // Only systems that check for collision and already have a list are refilled; their
            // previous obstacles are cleared first.
            for (int k = 0; k < ParticleSystemsList.Count; k++)
            {
                if (ParticleSystemsList[k].checkForCollision == true && ParticleSystemsList[k].CollisionObjects != null)
                {
                    ParticleSystemsList[k].CollisionObjects.Clear();
                    for (int i = 0; i < potentialAreas.Length; i++)
                        if (potentialAreas[i] != -1)
                            ParticleSystemsList[k].CollisionObjects.Add(areas[potentialAreas[i]].CollisionData);
                }
            }
        }

        /// <summary>
        /// Switches mode and swaps the look and sound to match. Off kills the flame and dims the
        /// glow to 0.1; on restarts the flame with a warm glow.
        /// </summary>
        private void ToggleBooster()
        {
            if (boosterIsOn)
            {
                boosterIsOn = false;
                ParticleSystemsList[1].RunOnce = true;
                lightsList[1].Diffuse.X = lightsList[1].Diffuse.Y = lightsList[1].Diffuse.Z = 0.1f;
                boosterIsOn = false;
                if (GameEngine.SoundEngine.IsPlaying("ship_boosterON"))
                    GameEngine.SoundEngine.Stop("ship_boosterON");
                GameEngine.SoundEngine.Play("ship_boosterOFF");
            }
            else
            {
                boosterIsOn = true;
                ParticleSystemsList[1].RunOnce = false;
                lightsList[1].Diffuse.X = 0.5f;
                lightsList[1].Diffuse.Y = 0.2f;
                lightsList[1].Diffuse.Z = 0.1f;
                if (GameEngine.SoundEngine.IsPlaying("ship_boosterOFF"))
                    GameEngine.SoundEngine.Stop("ship_boosterOFF");
                GameEngine.SoundEngine.Play("ship_boosterON");
            }
        }


        /// <summary>
        /// Called every frame while health is low or zero. It starts the alarm and pauses the
        /// music, turns on the low-health screen effect, and blinks a tint on a one-second cycle.
        /// </summary>
        private void LowHealth()
        {
            if (!GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                GameEngine.SoundEngine.Play("ship_lowhealth");
            GameEngine.SoundEngine.PauseCategory("Music");
            if(!GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWHEALTH))
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWHEALTH, true);
            // Worked cycle: for the first half second the tint is black, for the second half
            // over-bright at 3, then the timer wraps.
            elapsedHealthItem += Utility.ElapsedTime;
            if (elapsedHealthItem > 1) elapsedHealthItem = 0;
            if (elapsedHealthItem < 0.5f)
            {
                Vector4 cF = new Vector4();
                cF.X = 0;
                cF.Y = 0;
                cF.Z = 0;
                cF.W = 1;
                GameEngine.Loaders[25][0].SetTintColor(cF);
            }
            else
            {
                Vector4 cF = new Vector4();
                cF.X = 3;
                cF.Y = 3;
                cF.Z = 3;
                cF.W = 1;
                GameEngine.Loaders[25][0].SetTintColor(cF);
            }
        }

        /// <summary>
        /// Clears the low-health state. The alarm is stopped and the music resumed only if no fuel
        /// warning is active, because both warnings share the same alarm sound.
        /// </summary>
        public void GotHealth()
        {
            if (!warningFuelUsed)
            {
                if (GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                    GameEngine.SoundEngine.Stop("ship_lowhealth");
                GameEngine.SoundEngine.ResumeCategory("Music");
            }
            if (GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWHEALTH))
            {
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWHEALTH, false);
                // The gained effect is only triggered when the low effect was actually showing.
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.HEALTHGAINED, true);
            }
            elapsedHealthItem = 0;
            GameEngine.Loaders[25][0].RestoreTintColor();
            warningHealthUsed = false;
        }

        /// <summary>
        /// Each frame without fuel, lift falls to the no-fuel value, the booster is forced off, and
        /// a second indicator blinks on the same one-second cycle.
        /// </summary>
        private void LowFuel()
        {
            rotorLiftPower = rotorLiftPowerNoFuel;
            // With the booster off at zero fuel, Controls_ToggleBooster refuses to turn it back on
            // until fuel is gained.
            if (boosterIsOn) ToggleBooster();
            if (!GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWFUEL))
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWFUEL, true);
            elapsedFuelItem += Utility.ElapsedTime;
            if (elapsedFuelItem > 1) elapsedFuelItem = 0;
            if (elapsedFuelItem < 0.5f)
            {
                Vector4 cF = new Vector4();
                cF.X = 0;
                cF.Y = 0;
                cF.Z = 0;
                cF.W = 1;
                GameEngine.Loaders[25][1].SetTintColor(cF);
            }
            else
            {
                Vector4 cF = new Vector4();
                cF.X = 3;
                cF.Y = 3;
                cF.Z = 3;
                cF.W = 1;
                GameEngine.Loaders[25][1].SetTintColor(cF);
            }
        }

        /// <summary>
        /// Mirror of GotHealth for fuel. It stops the shared alarm only if no health warning is
        /// active.
        /// </summary>
        public void GotFuel()
        {
            if (!warningHealthUsed)
            {
                if (GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                    GameEngine.SoundEngine.Stop("ship_lowhealth");
                GameEngine.SoundEngine.ResumeCategory("Music");
            }
            if (GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWFUEL))
            {
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.LOWFUEL, false);
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.FUELGAINED, true);
            }
            elapsedFuelItem = 0;
            GameEngine.Loaders[25][1].RestoreTintColor();
            warningFuelUsed = false;
        }

        /// <summary>
        /// Turns the shield particles on in pink. The shield's duration itself is held in the
        /// Shield field.
        /// </summary>
        public void GotShield()
        {
            ParticleSystemsList[2].RunOnce = false;
            ParticleSystemsList[2].Settings.Colors[0] = Color.DeepPink; /*Cor da shield*/
        }

        public void GotLife()
        {
            warningLivesUsed = false;
        }

        /// <summary>
        /// Plays each warning once per latch. Low health and low fuel share the same alarm and
        /// music pause, and the last-life warning plays its own sound.
        /// </summary>
        private void Warning(WarningType type)
        {
            switch (type)
            {
                case WarningType.LOWHEALTH:
                    if (!warningHealthUsed)
                    {
                        warningHealthUsed = true;
                        if (!GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                            GameEngine.SoundEngine.Play("ship_lowhealth");
                        GameEngine.SoundEngine.PauseCategory("Music");
                    }
                    break;
                case WarningType.LOWFUEL:
                    if (!warningFuelUsed)
                    {
                        warningFuelUsed = true;
                        if (!GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                            GameEngine.SoundEngine.Play("ship_lowhealth");
                        GameEngine.SoundEngine.PauseCategory("Music");
                    }
                    break;
                case WarningType.LASTLIFE:
                    if (!warningLivesUsed)
                    {
                        warningLivesUsed = true;
                        GameEngine.SoundEngine.Play("ship_lastlife");
                    }
                    break;
            }
        }

        /// <summary>
        /// Carries out a flagged explosion. It launches the top and bottom parts as physics bodies
        /// from the ship's pose, swaps them into the physics lists in place of the ship, and moves
        /// the camera onto the bottom part. It also takes 15 seconds off the game timer and pauses
        /// it until a reset.
        /// </summary>
        public void ExplodeShip()
        {
            vibrateTime = 1;
            if (GameEngine.InputEngine.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
                GamePad.SetVibration(GameEngine.PlayerIndex, 0.5f, 0.5f);
            ParticleSystemsList[1].RunOnce = true;

            Vector3 localPosition;
            Matrix Aux1;
            Matrix Aux2 = Matrix.Identity;
            Vector3 VelocityAtLastHit, AngularVelocityAtLastHit;
            // With no recorded hit, the current velocity is used. After a fatal collision the
            // pre-impact velocity is used instead, so that the reflection starts from the incoming
            // motion.
            if (NormalAtLastHit.Length() == 0)
            {
                VelocityAtLastHit = RigidBody.Velocity;
                AngularVelocityAtLastHit = RigidBody.AngularVelocity;
            }
            else
            {
                VelocityAtLastHit = RigidBody.VelocityPrev;
                AngularVelocityAtLastHit = RigidBody.AngularVelocityPrev;
            }
            // Speeds above 100 are cut to length 100 before reflection: a velocity of 250 becomes
            // 100 along the same direction.
            if (VelocityAtLastHit.Length() > 100)
            {
                VelocityAtLastHit.Normalize();
                Vector3.Multiply(ref VelocityAtLastHit, 100, out VelocityAtLastHit);                
            }
            // The velocity is reflected about the recorded normal and then scaled by 0.8.
            MathGeometry.ComputeReflectionVector(ref VelocityAtLastHit, ref NormalAtLastHit, out VelocityAtLastHit);
            Vector3.Multiply(ref VelocityAtLastHit, 0.8f, out VelocityAtLastHit);
            // The top part starts 30 units up the ship's local Y axis, takes the ship's
            // orientation, and has its matrices and collision data refreshed before its body is
            // reset.
            localPosition = new Vector3(0, 30, 0);
            Matrix.CreateTranslation(ref localPosition, out Aux1);
            Matrix.Multiply(ref Aux1, ref WorldMatrix, out Aux1);
            Vector3.Transform(ref localPosition, ref WorldMatrix, out localPosition);
            ShipPart_Top.Position = localPosition;
            ShipPart_Top.LocalOrientationMatrix = OrientationMatrix;
            ShipPart_Top.BodyCoordinates.Update(ref ShipPart_Top.LocalOrientationMatrix);
            ShipPart_Top.UpdateWorldMatrix(ref Aux2, ref Aux2);
            ShipPart_Top.TransformCollisionDataToWorld();
            ShipPart_Top.TransformCollisionDataToWorld();
            Vector3 rigidBodyVelocity;
            // The top part gets an extra 30 along its own Y axis on top of the shared velocity, so
            // the two halves fly apart.
            Vector3.Multiply(ref ShipPart_Top.BodyCoordinates.LocalY, 30, out rigidBodyVelocity);
            Vector3.Add(ref VelocityAtLastHit, ref rigidBodyVelocity, out rigidBodyVelocity);
            ShipPart_Top.RigidBody.Reset(ref localPosition, ref rigidBodyVelocity, ref AngularVelocityAtLastHit);
            ShipPart_Top.ParticleSystemsList[1].RunOnce = false;
            ShipPart_Top.ParticleSystemsList[1].UpdateByGraphicsEngine = false;


            localPosition = new Vector3(0, -15, 0);
            Matrix.CreateTranslation(ref localPosition, out Aux1);
            Matrix.Multiply(ref Aux1, ref WorldMatrix, out Aux1);
            Vector3.Transform(ref localPosition, ref WorldMatrix, out localPosition);
            ShipPart_Bottom.Position = localPosition;
            ShipPart_Bottom.LocalOrientationMatrix = OrientationMatrix;
            ShipPart_Bottom.BodyCoordinates.Update(ref ShipPart_Bottom.LocalOrientationMatrix);
            ShipPart_Bottom.UpdateWorldMatrix(ref Aux2, ref Aux2);
            ShipPart_Bottom.TransformCollisionDataToWorld();
            ShipPart_Bottom.TransformCollisionDataToWorld();
            // The bottom part starts 15 units down and gets 30 along its Y axis subtracted,
            // pushing it the opposite way from the top part.
            Vector3.Multiply(ref ShipPart_Bottom.BodyCoordinates.LocalY, 30, out rigidBodyVelocity);
            Vector3.Subtract(ref VelocityAtLastHit, ref rigidBodyVelocity, out rigidBodyVelocity);
            ShipPart_Bottom.RigidBody.Reset(ref localPosition, ref rigidBodyVelocity, ref AngularVelocityAtLastHit);
            ShipPart_Bottom.ParticleSystemsList[1].RunOnce = false;
            ShipPart_Bottom.ParticleSystemsList[1].UpdateByGraphicsEngine = false;

            // Each explosion costs 15 seconds of game time. The ghost object and the ship's
            // particles are only shown if time still remains afterwards.
            GameEngine.GameTimer.CurrentTime -= 15;
            if (GameEngine.GameTimer.CurrentTime > 0)
            {
                ShipSoul.Position = position;
                ShipSoul.LocalOrientationMatrix = OrientationMatrix;
                ShipSoul.BodyCoordinates.Update(ref ShipSoul.LocalOrientationMatrix);
                ShipSoul.Update();
                GameEngine.thisGame.CurrentLevel.ObjectsList.Add(ShipSoul);
                ParticleSystemsList[0].RunOnce = false;
                ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                ParticleSystemsList[1].RunOnce = false;
                ParticleSystemsList[1].UpdateByGraphicsEngine = false;
            }
            else
            {
                ParticleSystemsList[0].RunOnce = true;
                ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                ParticleSystemsList[1].RunOnce = true;
                ParticleSystemsList[1].UpdateByGraphicsEngine = true;
            }
            // The parts join both the engine's and the level's physics lists, and the ship leaves
            // both, so only the wreck is simulated until a reset.
            GameEngine.PhysicsEngine.PhysicsObjectsList.Add(ShipPart_Top);
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(ShipPart_Top);
            GameEngine.PhysicsEngine.PhysicsObjectsList.Add(ShipPart_Bottom);
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(ShipPart_Bottom);

            GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(this);
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
            (GameEngine.thisGame.CurrentLevel.ActiveCamera as OM3DCamera).SetObjectToFollow(ShipPart_Bottom);
            (GameEngine.thisGame.CurrentLevel.ActiveCamera as OM3DCamera).ShakeAtExplosion();
            // Clearing the flag and the normal makes sure the explosion runs once, and a later
            // hit-less death starts from the current velocity.
            ShipExploded = false;
            NormalAtLastHit = Vector3.Zero;
            if (GameEngine.SoundEngine.IsPlaying("ship_lowhealth"))
                GameEngine.SoundEngine.Stop("ship_lowhealth");
            GameEngine.SoundEngine.PauseCategory("Music");
            GameEngine.SoundEngine.Play("ship_explosion");
            GameEngine.SoundEngine.Play("shipparts_burning");
            // The game timer stays paused until ResetShip or ResetForNextLevel resumes it.
            GameEngine.GameTimer.Pause();
        }

        /// <summary>
        /// Respawns the ship. If it had exploded, this undoes the part swap, camera, sounds and
        /// vibration. It then always refills health, fuel and slow-motion state, grants two seconds
        /// of invulnerability, and resumes the game timer.
        /// </summary>
        public void ResetShip()
        {
            if (health <= 0)
            {
                vibrateTime = 0;
                if (GameEngine.InputEngine.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
                    GamePad.SetVibration(GameEngine.PlayerIndex, 0, 0);
                (GameEngine.thisGame.CurrentLevel.ActiveCamera as OM3DCamera).SetObjectToFollow(this);
                (GameEngine.thisGame.CurrentLevel.ActiveCamera as OM3DCamera).StopShaking();
                if (GameEngine.SoundEngine.IsPlaying("ship_explosion"))
                    GameEngine.SoundEngine.Stop("ship_explosion");
                if (GameEngine.SoundEngine.IsPlaying("shipparts_burning"))
                    GameEngine.SoundEngine.Stop("shipparts_burning");
                GameEngine.SoundEngine.Play("ship_reset");
                GameEngine.SoundEngine.ResumeCategory("Music");
                // The ship goes back into both physics lists and the parts come out, which
                // reverses the swap done by ExplodeShip.
                GameEngine.PhysicsEngine.PhysicsObjectsList.Add(this);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(this);
                ShipPart_Top.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                ShipPart_Top.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
                ShipPart_Bottom.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                ShipPart_Bottom.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
                GameEngine.thisGame.CurrentLevel.ObjectsList.Remove(ShipSoul);
                GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Top);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Top);
                GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Bottom);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Bottom);
                RigidBody.AngularVelocity = Vector3.Zero;
                RigidBody.Velocity = Vector3.Zero;
                ShipExploded = false;
            }
            // Everything from here on runs on every reset, whether or not the ship had exploded.
            rotorLiftPower = rotorLiftPowerWithFuel;
            boosterIsOn = true;
            ParticleSystemsList[0].RunOnce = false;
            ParticleSystemsList[0].UpdateByGraphicsEngine = false;
            ParticleSystemsList[1].RunOnce = false;
            ParticleSystemsList[1].UpdateByGraphicsEngine = false;
            emitRange = 3;
            health = 100;
            Fuel = 100;
            Battery = 0;
            lightsList[0].Phi = 40;
            if (Shield > 0)
            {
                Shield = 0;
                GameEngine.Loaders[23][1].RestoreTintColor();
                GameEngine.Loaders[23][2].RestoreTintColor();
            }
            // Two seconds of damage immunity, counted down in BehaveToInput with the scaled dt.
            Invulnerability = 2;
            boosterFuelConsumption = 2.1f;
            rotorFuelConsumption = 0.9f;
            elapsedHealthItem = 0;
            elapsedFuelItem = 0;
            // Calling both clears the warning flags, screen effects and blink tints even if they
            // were never raised.
            GotHealth();
            GotFuel();
            invulnerabilityTintColor = initialInvulnerabilityTintColor;
            shieldTintColor = initialShieldTintColor;
            // -1 rather than 0, so that the next BehaveToInput frame takes the resume branch.
            timeToPause = -1;
            TurnOFFSlowMotionEffect();
            warningHealthUsed = warningFuelUsed = warningLivesUsed = false;
            GameEngine.GameTimer.Resume();
        }

        /// <summary>
        /// Prepares the ship for a new level. It undoes an explosion if health is zero, switches
        /// off the shield and brake effects, resets the ship parts, refills health, fuel and the
        /// slow-motion budget, and makes sure the booster is on.
        /// </summary>
        public override void ResetForNextLevel()
        {
            ShipExploded = false;
            // Health never goes below zero in this class, so this is the exploded case.
            if (health == 0)
            {
                if (GameEngine.InputEngine.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
                    GamePad.SetVibration(GameEngine.PlayerIndex, 0, 0);
                if (GameEngine.SoundEngine.IsPlaying("ship_explosion"))
                    GameEngine.SoundEngine.Stop("ship_explosion");
                if (GameEngine.SoundEngine.IsPlaying("shipparts_burning"))
                    GameEngine.SoundEngine.Stop("shipparts_burning");
                GameEngine.SoundEngine.Play("ship_reset");
                GameEngine.SoundEngine.ResumeCategory("Music");
                ShipPart_Top.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                ShipPart_Top.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
                ShipPart_Bottom.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                ShipPart_Bottom.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
                GameEngine.thisGame.CurrentLevel.ObjectsList.Remove(ShipSoul);
                GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Top);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Top);
                GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(ShipPart_Bottom);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(ShipPart_Bottom);
                ParticleSystemsList[1].RunOnce = false;
                (GameEngine.thisGame.CurrentLevel.ActiveCamera as OM3DCamera).StopShaking();
            }
            if (ParticleSystemsList[2].RunOnce == false)
                ParticleSystemsList[2].RunOnce = true;
            TurnOFFBrakeEffect();
            ShipPart_Top.ResetForNextLevel();
            ShipPart_Bottom.ResetForNextLevel();
            health = 100;
            Fuel = 100;
            Invulnerability = 0;
            // Uses ToggleBooster rather than setting the flag, so the flame, glow and sound match
            // the booster being on.
            if (boosterIsOn == false)
                ToggleBooster();
            GameEngine.Loaders[23][0].RestoreTintColor();            
            if (Shield > 0)
            {
                Shield = 0;
                GameEngine.Loaders[23][1].RestoreTintColor();
                GameEngine.Loaders[23][2].RestoreTintColor();
            }
            GotHealth();
            GotFuel();
            warningHealthUsed = warningFuelUsed = warningLivesUsed = false;
            timeToPause = -1;
            TurnOFFSlowMotionEffect();
            // Goes through the property, which caps the value at the maximum.
            TimeToSlowMotion = MaxSlowMotionTime;
            Battery = 0;
            spotRotation = 0;
            base.ResetForNextLevel();
        }

        /// <summary>
        /// Area enemies are handled here, together with their AreaEnemy children. Ghost areas only
        /// test for overlap without a physical push, while solid ones go through
        /// CollisionCheckAndResponse. Each hit area affects the player and runs its own collision
        /// behaviour.
        /// </summary>
        public override bool CollisionWith(IxveRix.GameObject gameObject, bool onlyUpdateCaller)
        {
            MainCharacter Player = this;
            IxveRix.GameObject byPlayer = this;
            if (gameObject is AreaEnemy)
            {
                AreaEnemy area = (AreaEnemy)gameObject;
                AreaEnemy childArea = null;
                bool hasCollided = false;
                if (area.CollisionData != null)
                {
                    if (area.GhostCollision == true)
                    {
                        if (area.CollisionWith(byPlayer, true))
                        {
                            hasCollided = true;
                            area.AffectPlayer(Player);
                            area.BehaveToCollision();
                        }
                    }
                    else
                    {
                        if (this.CollisionCheckAndResponse(area.CollisionData))
                        {
                            hasCollided = true;
                            area.AffectPlayer(Player);
                            area.BehaveToCollision();
                        }
                    }

                }
                if (area.Children != null)
                {
                    for (int i = 0; i < area.Children.Length; i++)
                    {
                        if (area.Children[i] is AreaEnemy)
                        {
                            childArea = (AreaEnemy)area.Children[i];
                            // Children are skipped when they are inactive, have no collision data,
                            // or are RotatingLasersLaserEnemy instances.
                            if (childArea.Active && childArea.CollisionData != null && !(childArea is RotatingLasersLaserEnemy))
                            {
                                if (childArea.GhostCollision == true)
                                {
                                    if (childArea.CollisionWith(byPlayer, true))
                                    {
                                        hasCollided = true;
                                        childArea.AffectPlayer(Player);
                                        childArea.BehaveToCollision();
                                    }
                                }
                                else
                                {
                                    if (this.CollisionCheckAndResponse(childArea.CollisionData))
                                    {
                                        hasCollided = true;
                                        childArea.AffectPlayer(Player);
                                        childArea.BehaveToCollision();
                                    }
                                }
                            }
                        }
                    }

                }
                // True if the parent area or any child was hit. The base check is not run for area
                // enemies.
                return hasCollided;
            }

            // Every other object type uses the base collision handling.
            return base.CollisionWith(gameObject, onlyUpdateCaller);
        }

        /// <summary>
        /// After a base collision, the three projectile enemy types apply their own effect to the
        /// player. The result is simply whether the base collision happened.
        /// </summary>
        public override bool CollisionWith(IxveRix.GameObject gameObject)
        {
            if (base.CollisionWith(gameObject))
            {
                MainCharacter Player = this;
                if (gameObject is TurretBulletEnemy)
                    (gameObject as TurretBulletEnemy).AffectPlayer(Player);
                else if(gameObject is HomingMissileEnemy)
                    (gameObject as HomingMissileEnemy).AffectPlayer(Player);
                else if (gameObject is RotatingDetectorRocketEnemy)
                    (gameObject as RotatingDetectorRocketEnemy).AffectPlayer(Player);
                return true;
            }

            return false;

        }
    }

	
}
