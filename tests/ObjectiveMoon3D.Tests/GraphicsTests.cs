/*
 * Checks graphics rules from inside a run: culling and the world bounding box of the ship in level
 * 1, the low-health and health-gained transition timings driven by a frame hook, and the sparks
 * system's one-shot burst, fall and reuse. Particle state is read by reflection on the system's
 * private array, and the sparks are stepped by hand at a fixed sixtieth of a second, apart from
 * the game loop.
 */
using System;
using System.Linq;
using System.Reflection;

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;

using Microsoft.Xna.Framework;

using Xunit;

using TransitionEffect = IxveRix.Graphics.Shaders.TransitionEffect;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Graphics rules the jobs rest on, through the engine's own classes: camera culling, transition timing, particle bursts.
	/// </summary>
	public class GraphicsTests
	{
		#region Helpers

		/// <summary>
		/// True while the graphics engine reports that transition as running.
		/// </summary>
		static bool TransitionOn(TransitionEffect.TransitionEffectType type)
		{
			return GameEngine.GraphicsEngine.GetTransitionEffectState(type);
		}

		/// <summary>
		/// The particles of the system still alive (the system keeps its particles private).
		/// </summary>
		static Particle[] Alive(ParticleSystem system)
		{
			// Reads the private field named particles; if that name changes, GetField returns null
			// and the GetValue call throws.
			Particle[] particles = (Particle[])typeof(ParticleSystem).GetField("particles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
			return particles.Where(p => p.IsAlive).ToArray();
		}

		/// <summary>
		/// Each step is 1/60 s of particle time, so 28 steps are about 0.47 s.
		/// </summary>
		static void Frames(ParticleSystem system, int count)
		{
			for (int i = 0; i < count; i++)
				system.Update(1.0f / 60);
		}

		#endregion

		[Fact]
		public void CameraCullsTheShipOnlyWhenItsBoxLeavesTheFrustum()
		{
			// onEdge starts true and the others false, so a run in which inspect never happens
			// fails every check.
			bool drawn = false, behind = false, aside = false, onEdge = true;
			BoundingBox turned = new BoundingBox();
			GameRun.Play(GameRun.ToLevel1 + "x5\n", () =>
			{
				drawn = !GameRun.Ship.IsCulled;
				Camera camera = GameRun.Level.ActiveCamera;
				BoundingBox box = GameRun.Ship.BBox;
				Matrix view = camera.ViewMatrix;
				// inView is the box centre in camera space, where the camera looks down negative
				// Z, so its depth is -inView.Z.
				Vector3 centre = (box.Min + box.Max) / 2, inView = Vector3.Transform(centre, view);
				// the camera's right, and how far the ship is from the frustum's right side at its depth
				Vector3 side = new Vector3(view.M11, view.M21, view.M31);
				// At depth d the frustum's right side lies at x = d / M11; for example, depth 100
				// and M11 2 put it at x 50, and a centre at x 10 is then 40 from it.
				float toEdge = -inView.Z / camera.ProjectionMatrix.M11 - inView.X;
				// Each offset is applied to the box as it was first read, not added to the last
				// one, and the level's culling is rerun with this camera.
				Func<Vector3, bool> culledAt = offset =>
				{
					GameRun.Ship.BBox = new BoundingBox(box.Min + offset, box.Max + offset);
					GameRun.Level.PerformCameraCulling(camera);
					return GameRun.Ship.IsCulled;
				};
				// Adding twice the centre-to-camera vector mirrors the box through the camera,
				// behind the eye at the same distance.
				behind = culledAt(2 * (camera.Position - centre));
				// Going past the side by the box's diagonal puts even its nearest corner outside.
				aside = culledAt(side * (toEdge + (box.Max - box.Min).Length()));
				// Here the centre lands exactly on the frustum's right side at its depth.
				onEdge = culledAt(side * toEdge);
				// turned half around, the ship's box still spans its model from its lowest to its highest point
				Matrix turn, move;
				Matrix.CreateRotationZ(MathHelper.ToRadians(180), out turn);
				Matrix.CreateTranslation(ref centre, out move);
				// WorldMatrix is a field, so it can take the product by out: the turn, then the
				// move to the old centre.
				Matrix.Multiply(ref turn, ref move, out GameRun.Ship.WorldMatrix);
				GameRun.Ship.TransformBoundingBoxToWorld();
				turned = GameRun.Ship.BBox;
			});

			Assert.True(drawn);
			Assert.True(behind);
			Assert.True(aside);
			Assert.False(onEdge, "a box across the frustum's side is partly visible");
			// Precision 1 compares to one decimal place.
			Assert.Equal(111.2f, turned.Max.Y - turned.Min.Y, 1);
			Assert.Equal(55.6f, turned.Max.X - turned.Min.X, 1);
		}

		[Fact]
		public void LowHealthGraysInOverTwoSecondsAndStays_HealthGainedFadesBackInOneAndStops()
		{
			float lowHalfway = 0, lowDone = 0, gainedHalfway = 0;
			bool lowStays = false, lowOffOnHealth = false, gainedOn = false, gainedOff = false;
			// Frame numbers count from the first line of input, not from the level's start.
			GameRun.Play(GameRun.ToLevel1 + "x300\n", null, null, frame =>
			{
				// Negative health starts the low-health effect; frame 160 is 60 frames later,
				// where half of a two second gray-in is expected at 60 frames a second.
				if (frame == 100)
					GameRun.Ship.Health = -60;
				if (frame == 160)
					lowHalfway = EffectGlobals.transitionEffectElapsedTime;
				if (frame == 250)
				{
					// 150 frames after the hit the effect has ended its gray-in: it stays on with
					// its elapsed time held at 1.
					lowStays = TransitionOn(TransitionEffect.TransitionEffectType.LOWHEALTH);
					lowDone = EffectGlobals.transitionEffectElapsedTime;
					// as a health item does
					GameRun.Ship.Health += 50;
					GameRun.Ship.GotHealth();
					// Read in the same frame, so the low-health effect must go off at once when
					// health is gained.
					lowOffOnHealth = !TransitionOn(TransitionEffect.TransitionEffectType.LOWHEALTH);
				}
				// 30 frames after the gain is half of the one second fade back.
				if (frame == 280)
					gainedHalfway = EffectGlobals.transitionEffectElapsedTime;
				// 55 frames after the gain it still runs; by frame 316, 66 frames after, it has
				// stopped.
				if (frame == 305)
					gainedOn = TransitionOn(TransitionEffect.TransitionEffectType.HEALTHGAINED);
				if (frame == 316)
					gainedOff = !TransitionOn(TransitionEffect.TransitionEffectType.HEALTHGAINED);
			});

			Assert.InRange(lowHalfway, 0.45f, 0.55f);
			Assert.True(lowStays);
			Assert.Equal(1, lowDone);
			Assert.True(lowOffOnHealth);
			Assert.InRange(gainedHalfway, 0.45f, 0.55f);
			Assert.True(gainedOn);
			Assert.True(gainedOff);
		}

		[Fact]
		public void SparksBurstTheirCapacityOnceAndDieAfterTheirLifetime_ThenReArm()
		{
			// afterLifetime starts at 1 so that a run without inspect fails its check for 0.
			int burst = 0, afterLifetime = 1, rearmed = 0, beforeRearmedDeath = 0;
			bool atEmitter = false, fell = false, allDead = false;
			// With no input lines the run ends at once, and the sparks are built and stepped by
			// hand in inspect.
			GameRun.Play("", () =>
			{
				PSSparks sparks = new PSSparks(false, true, 20, Vector3.Zero);
				for (int shot = 0; shot < 2; shot++)
				{
					// as a physics object fires them at a hard hit (PhysicsObject.CollisionResponse)
					sparks.ResetSystem();
					sparks.RunOnce = true;
					sparks.Settings.EmitPosition = new Vector3(5, 5, 0);
					// Capacity per second together with RunOnce is the setting under which the
					// test expects all 20 particles in the first step.
					sparks.Settings.EmitPerSecond = sparks.Settings.Capacity;
					Frames(sparks, 1);
					if (shot == 0)
					{
						burst = Alive(sparks).Length;
						// Every particle must still sit exactly on the emitter after that first
						// step.
						atEmitter = Alive(sparks).All(p => (p.Vertex.Position - new Vector3(5, 5, 0)).Length() == 0);
						// After 29 steps, just under half a second, all of them must be below the
						// emitter.
						Frames(sparks, 28);
						fell = Alive(sparks).All(p => p.Vertex.Position.Y < 5);
						// 32 steps make about 0.53 s, past every particle's lifetime.
						Frames(sparks, 3);
						afterLifetime = Alive(sparks).Length;
						allDead = sparks.AllParticlesAreDead;
					}
					else
					{
						rearmed = Alive(sparks).Length;
						Frames(sparks, 28);
						// 29 steps into the second burst none has died yet, as with the first
						// shot.
						beforeRearmedDeath = Alive(sparks).Length;
					}
				}
			});

			Assert.Equal(20, burst);
			Assert.True(atEmitter);
			Assert.True(fell);
			Assert.Equal(0, afterLifetime);
			Assert.True(allDead);
			// a new burst starts in the last burst's last slot, which the emitting loop then finds taken
			Assert.InRange(rearmed, 19, 20);
			Assert.Equal(rearmed, beforeRearmedDeath);
		}
	}
}
