/*
 * Checks the engine's collision outlines and rigid-body physics directly, without running a game.
 * A unit cube loaded through ModelLoader supplies the collision template, and Place and Move carry
 * instances of it into world space through CollisionData.Update. The tests then compare overlap,
 * swept (previous-to-current) and push-back results on those instances. The physics tests build a
 * PhysicsEngine with gravity along negative Y and step single bodies, or one PhysicsObject, frame
 * by frame at dt, so every asserted velocity and position follows from that fixed step. The last
 * test also sets the static GameEngine.Loaders, which stays set for any code that reads it
 * afterwards.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using IxveRix;
using IxveRix.Collision;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Graphics.Shaders.ModelEffect;
using IxveRix.Physics;

using Xunit;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Collision and physics rules through the engine's own classes: collision outlines built
	/// from the (cube) collision assets, rigid bodies integrated by the physics engine.
	/// </summary>
	public class CollisionPhysicsTests
	{
		#region Helpers

		/// <summary>
		/// One sixtieth of a second, so 60 steps make one simulated second; the impulse and drop
		/// tests count frames against this.
		/// </summary>
		const float dt = 1.0f / 60.0f;

		/// <summary>
		/// A loader whose model and collision asset are the placeholder unit cube.
		/// </summary>
		static ModelLoader CubeLoader()
		{
			// Both asset paths name the cube, one for the model and one for its collision outline,
			// and the ContentManager is built with a null service provider.
			return new ModelLoader(new ContentManager(null), "Models\\Cube", ModelEffectType.BASIC, Vector3.One, 1, 1, "", "ModelsCollisionData\\Cube");
		}

		/// <summary>
		/// A copy of the loader's collision data placed in the world (updated twice, so previous == current).
		/// </summary>
		static CollisionData Place(ModelLoader loader, Vector3 position, float scale)
		{
			// Built from the loader's template through the CollisionData constructor; the two Move
			// calls below then place it in the world.
			CollisionData data = new CollisionData(loader.CollisionData);
			// Update is called twice with the same transform so that the previous and current
			// placements agree, and a later PrevCurrCollideWith sees no sweep from an earlier
			// position.
			Move(data, loader, position, scale);
			Move(data, loader, position, scale);
			return data;
		}

		static void Move(CollisionData data, ModelLoader loader, Vector3 position, float scale)
		{
			Vector3 scales = new Vector3(scale);
			// Orientation stays the identity, so only scale and position reach Update.
			Matrix scaling, translation, world, orientation = Matrix.Identity;
			Matrix.CreateScale(ref scales, out scaling);
			Matrix.CreateTranslation(ref position, out translation);
			// XNA multiplies row vectors, so scaling then translation scales about the origin
			// first: a cube scaled by 10 and moved to (0,-5,0) spans -10..0 in Y, with its top at
			// y = 0.
			Matrix.Multiply(ref scaling, ref translation, out world);
			data.Update(loader, ref world, ref orientation, scale);
		}

		#endregion

		[Fact]
		public void CubeOutlines_CollideWhenOverlapping_AndPushEachOtherApart()
		{
			ModelLoader loader = CubeLoader();
			CollisionData template = loader.CollisionData;

			// the cube's outline in XY: a closed square whose segment normals point outwards
			Assert.Equal(4, template.CollisionSegments.Length);
			// Each normal must be of unit length and point away from the centre; a side's midpoint
			// lies 0.5 from the origin, so an outward unit normal gives a dot product of 0.5,
			// above the 0.4 threshold.
			foreach (CollisionSegment s in template.CollisionSegments)
			{
				Vector3 middle = (template.Vertices[s.V0] + template.Vertices[s.V1]) / 2;
				Assert.Equal(1, s.Normal.Length(), 4);
				Assert.True(Vector3.Dot(s.Normal, middle) > 0.4f);
			}

			// Two unit cubes with centres 0.6 apart in X and 0.3 apart in Y overlap by 0.4 in X
			// and 0.7 in Y.
			CollisionData a = Place(loader, Vector3.Zero, 1);
			CollisionData b = Place(loader, new Vector3(0.6f, 0.3f, 0), 1);
			List<Vector3> points, normalsForB, normalsForA;
			Vector3 pushB, pushA, push;
			Assert.True(a.CollidesWith(b, out points, out normalsForB, out pushB, out normalsForA, out pushA));
			Assert.Equal(2, points.Count);
			Vector3 aToB = new Vector3(0.6f, 0.3f, 0);
			// Each push moves its own cube away from the other: A's push points against the A-to-B
			// direction and B's push points along it.
			Assert.True(Vector3.Dot(pushA, aToB) < 0);
			Assert.True(Vector3.Dot(pushB, aToB) > 0);
			// The shorter overload returns only the push for the cube it is called on, which must
			// equal pushA from the full overload.
			Assert.True(a.CollidesWith(b, out points, out normalsForA, out push));
			Assert.Equal(pushA, push);

			// At 1.5 in X the gap between the two cubes is 0.5, so their outlines do not touch.
			CollisionData c = Place(loader, new Vector3(1.5f, 0.3f, 0), 1);
			Assert.False(a.CollidesWith(c, out points, out normalsForA, out push));
		}

		[Fact]
		public void SweptTest_CatchesACubeThatFellThroughTheFloorInOneFrame()
		{
			ModelLoader loader = CubeLoader();
			CollisionData floor = Place(loader, new Vector3(0, -5, 0), 10); // top side at y = 0
			CollisionData cube = Place(loader, new Vector3(0, 2, 0), 1);
			List<Vector3> points, normals;
			Vector3 push;
			// Previous equals current here, and the cube's bottom at 1.5 is above the floor's top
			// at 0, so the sweep crosses nothing.
			Assert.False(cube.PrevCurrCollideWith(floor, out points, out push));

			// one frame later the cube lies wholly inside the floor: no segments cross
			Move(cube, loader, new Vector3(0, -3, 0), 1);
			Assert.False(cube.CollidesWith(floor, out points, out normals, out push));
			// The swept test between the previous and current placements catches what the static
			// test above misses.
			Assert.True(cube.PrevCurrCollideWith(floor, out points, out push));
			Assert.Equal(0, push.X, 4);
			// The cube's bottom sits at -3.5, so the push's Y must be at least 3.5.
			Assert.True(-3 - 0.5f + push.Y >= 0, "the push-back must bring the cube's bottom back above the floor");

			// moving out of the floor is no collision
			Move(cube, loader, new Vector3(0, 2, 0), 1);
			Assert.False(cube.PrevCurrCollideWith(floor, out points, out push));
		}

		[Fact]
		public void RigidBody_OutOfGravity_TakesImpulsesOnce()
		{
			// The 0.99 argument is the factor by which the angular velocity is expected to shrink
			// each step, as asserted at the end.
			PhysicsEngine physics = new PhysicsEngine(new Vector3(0, -9.8f, 0), true, 0.99f, 0.95f, 1);

			RigidBody floating = new RigidBody(Vector3.Zero, Vector3.Zero, Vector3.Zero, RigidBodyShape.SPHERE, 1);
			floating.AffectedByGravity = false;
			for (int i = 0; i < 60; i++)
				physics.UpdateRigidBody(ref floating, dt);
			Assert.Equal(Vector3.Zero, floating.Position);

			// a central impulse changes the velocity once
			floating.ApplyImpulseForce(new Force(floating.Position, Vector3.UnitX, 60 * floating.Mass));
			physics.UpdateRigidBody(ref floating, dt);
			physics.UpdateRigidBody(ref floating, dt);
			Assert.Equal(1, floating.Velocity.X, 4);

			// an impulse off the centre turns the body; angular friction slows the turn down
			floating.ApplyImpulseForce(new Force(floating.Position + 10 * Vector3.UnitY, Vector3.UnitX, 800 * floating.Mass));
			physics.UpdateRigidBody(ref floating, dt);
			float spin = floating.AngularVelocity.Z;
			Assert.True(spin > 0);
			physics.UpdateRigidBody(ref floating, dt);
			Assert.Equal(spin * 0.99f, floating.AngularVelocity.Z, 5);
		}

		[Fact]
		public void PhysicsObject_DroppedOnTheFloor_BouncesOffItWithoutSinkingIn()
		{
			ModelLoader loader = CubeLoader();
			GameEngine.Loaders = new ModelLoader[][] { new ModelLoader[] { loader } };
			// The floor is the cube scaled by 10 and centred at y = -5, so its top lies at y = 0;
			// it is not in the physics list and is tested by hand each frame.
			GameObject floor = new GameObject("Floor", 0, 0, new Vector3(0, -5, 0), Vector3.Zero, new Vector3(10), true);
			// The box is the unit cube at y = 3, so it falls 2.5 before touching the floor.
			PhysicsObject box = new PhysicsObject("Box", 0, 0, new Vector3(0, 3, 0), Vector3.Zero, Vector3.One, Vector3.One,
				Vector3.Zero, Vector3.Zero, RigidBodyShape.SPHERE, true, false);
			PhysicsEngine physics = new PhysicsEngine(new Vector3(0, -9.8f, 0), true, 0.99f, 0.95f, 1);
			physics.PhysicsObjectsList.Add(box);

			int hits = 0;
			float lowest = float.MaxValue, upAfterHit = 0;
			for (int frame = 0; frame < 180; frame++)
			{
				// The order each frame is: physics step, object update, floor test, then
				// CollisionUpdate; after CollisionUpdate the object's position must match its
				// body's.
				physics.Update(dt);
				box.Update();
				if (box.CollisionWith(floor, true))
					hits++;
				box.CollisionUpdate(dt);
				Assert.Equal(box.position, box.RigidBody.Position);
				// The box's bottom lies 0.5 below its centre; the lowest value it reaches must
				// stay within 0.01 of the floor top.
				lowest = Math.Min(lowest, box.RigidBody.Position.Y - 0.5f);
				// Only upward velocity after the first hit counts as a bounce.
				if (hits > 0)
					upAfterHit = Math.Max(upAfterHit, box.RigidBody.Velocity.Y);
			}
			Assert.True(hits > 0);
			Assert.True(upAfterHit > 0, "the box should bounce up off the floor");
			Assert.True(lowest >= -0.01f, "the box sank into the floor down to " + lowest);
			// After 180 frames (3 s) the centre must be below 2, so the bounces die down instead
			// of gaining height.
			Assert.True(box.position.Y < 2, "the box should stay near the floor");
		}
	}
}
