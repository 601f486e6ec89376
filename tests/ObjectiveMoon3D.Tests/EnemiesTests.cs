using System;
using System.Collections.Generic;
using System.Linq;

using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;

using IxveRix;
using IxveRix.Collision;
using IxveRix.GameSystem;
using IxveRix.Physics;

using Microsoft.Xna.Framework;

using Xunit;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Enemies, hazards and physics in play: a test puts the ship where the level put an enemy, on the edge of the
	/// enemy's outline.
	/// </summary>
	public class EnemiesTests
	{
		#region Harness
		/// <summary>
		/// Passes the intro, goes to level lv of the full game at frame 12 (in Advanced), and calls act from frame 20 on.
		/// </summary>
		static string PlayLevel(int lv, int frames, Action<int> act, string input = null)
		{
			return GameRun.PlayFull(input ?? GameRun.PressStart + "x" + (frames + 9) + "\n", null, null, f =>
			{
				if (f == 12)
				{
					GameRun.Game.ToggleGameDifficulty();
					GameRun.Game.GoToLevel(lv);
				}
				if (f >= 20)
				{
					act(f);
				}
			});
		}

		/// <summary>
		/// The first enemy of the type in the current level's areas (with its area), else in the level's objects.
		/// </summary>
		static AreaEnemy Find(string typeName, out Area area)
		{
			foreach (Area a in GameRun.Level.areas)
			{
				if (a.Enemies != null && a.Enemies.Any(e => e.GetType().Name == typeName))
				{
					area = a;
					return a.Enemies.First(e => e.GetType().Name == typeName);
				}
			}
			area = null;
			return (AreaEnemy)GameRun.Level.ObjectsList.FirstOrDefault(o => o.GetType().Name == typeName);
		}

		/// <summary>
		/// Puts the ship at rest at p.
		/// </summary>
		static void PlaceShip(Vector3 p)
		{
			GameRun.Ship.RigidBody.Position = p;
			GameRun.Ship.RigidBody.Velocity = GameRun.Ship.RigidBody.AngularVelocity = Vector3.Zero;
			GameRun.Ship.Position = p;
		}

		/// <summary>
		/// The middle of the segment of t's collision outline that faces dir most.
		/// </summary>
		static Vector3 Edge(GameObject t, Vector3 dir)
		{
			CollisionData c = t.CollisionData;
			CollisionSegment s = c.CollisionSegments.OrderByDescending(g => Vector3.Dot(g.Normal, dir)).First();
			return (c.Vertices[s.V0] + c.Vertices[s.V1]) / 2;
		}

		/// <summary>
		/// Plays level lv with the ship held at where(enemy, frame) from frame 20 to frame 20 + hold; returns 100 less the
		/// first damage after frame 20 (100 if none) and, in maxSpeed, the ship's greatest speed.
		/// </summary>
		static int FirstHit(int lv, string type, Func<AreaEnemy, int, Vector3> where, int frames, int hold, out float maxSpeed, out string output)
		{
			int first = 100, start = 100;
			float speed = 0;
			output = PlayLevel(lv, frames, f =>
			{
				Area a;
				AreaEnemy e = Find(type, out a);
				if (f == 20)
				{
					start = GameRun.Ship.Health;
				}
				if (f < 20 + hold)
				{
					PlaceShip(where(e, f));
				}
				speed = Math.Max(speed, GameRun.Ship.RigidBody.Velocity.Length());
				if (first == 100 && GameRun.Ship.Health < start)
				{
					first = 100 - start + GameRun.Ship.Health;
				}
			});
			maxSpeed = speed;
			return first;
		}
		#endregion

		#region Behaviour groups
		[Fact]
		public void InstantKillers_DestroyTheShip_UfoKnocksItAway_EnemiesFreezeAfter()
		{
			foreach (string type in new[] { "VolcanoEnemy", "UFOEnemy", "SpikeEnemy" })
			{
				int health = -1;
				float time0 = 0, time1 = 0, speed = 0;
				Vector3 enemyAt40 = Vector3.Zero, enemyAt60 = Vector3.One;
				bool debris = false;
				string output = PlayLevel(1, 60, f =>
				{
					Area a;
					AreaEnemy e = Find(type, out a);
					if (f == 20)
						time0 = GameEngine.GameTimer.CurrentTime;
					// on the enemy; the spike's pine is its child, placed once its area has come into view
					if (type == "SpikeEnemy" && f < 26)
						PlaceShip(e.position + new Vector3(0, 150, 0));
					else if (f < (type == "SpikeEnemy" ? 29 : 23))
						PlaceShip(Edge(type == "SpikeEnemy" ? e.Children[0] : e, Vector3.Up));
					speed = Math.Max(speed, GameRun.Ship.RigidBody.Velocity.Length());
					if (f == 40)
					{
						enemyAt40 = e.position;
					}
					enemyAt60 = e.position;
					health = GameRun.Ship.Health;
					time1 = GameEngine.GameTimer.CurrentTime;
					debris |= GameRun.Level.PhysicsObjectsList.Any(o => o.Name == "ShipPart_Bottom");
				});

				Assert.True(health == 0, type);
				Assert.True(debris, type);
				Assert.Contains("sound: ship_explosion", output);
				Assert.InRange(time0 - time1, 15, 15.2f);
				Assert.Equal(enemyAt40, enemyAt60);
				Assert.True(type == "UFOEnemy" ? speed > 60 : speed < 5, type + " speed " + speed);
			}
		}

		[Fact]
		public void ContactDamage_LaserDoorHammerRotatingLasers()
		{
			float speed;
			string output;
			// laser beam (ghost child 2): -10 a contact
			// (near the enemy first, so that its area comes into view and places the beam)
			Assert.Equal(90, FirstHit(1, "LaserEnemy", (e, f) => f < 30 ? e.position + new Vector3(0, 150, 0) : Edge(e.Children[2], Vector3.Up), 60, 60, out speed, out output));
			// door beam (solid child 2): -25
			Assert.Equal(75, FirstHit(2, "DoorEnemy", (e, f) => Edge(e.Children[2], Vector3.Up), 30, 30, out speed, out output));
			// hammer: -25 and knocked away
			Assert.Equal(75, FirstHit(2, "HammerEnemy", (e, f) => Edge(e, Vector3.Up), 30, 2, out speed, out output));
			Assert.True(speed > 100, "hammer knock " + speed);
			// rotating lasers: the beam that the ship touches hits once
			Assert.Equal(75, FirstHit(9, "RotatingLasersEnemy", (e, f) => Edge(e.Children[1], Vector3.Up), 30, 2, out speed, out output));
		}

		[Fact]
		public void Projectiles_TurretBullet_HomingMissile_DetectorRocket_HitTheShip()
		{
			float speed;
			string output;
			// (below the turret on its right: the ship's move there from the start crosses no item)
			Assert.Equal(90, FirstHit(2, "TurretEnemy", (e, f) => e.position + new Vector3(100, -150, 0), 280, 280, out speed, out output));
			Assert.Contains("sound: enemy_turret", output);

			// the launcher's missile flies straight at the ship (centre on centre), explodes on it and leaves the list
			// (the level's other launcher has one of its own in flight)
			PhysicsObject missile = null;
			bool missileLeft = true;
			Assert.Equal(75, FirstHit(5, "RocketLauncher360Enemy", (e, f) =>
			{
				missile = missile ?? GameRun.Level.PhysicsObjectsList.FirstOrDefault(o => o.Name == "Homing Missile" && Vector3.Distance(o.position, e.position) < 100);
				missileLeft = GameRun.Level.PhysicsObjectsList.Contains(missile);
				return e.position + new Vector3(0, 100, 0);
			}, 240, 240, out speed, out output));
			Assert.NotNull(missile);
			Assert.Contains("sound: rocket_launch", output);
			Assert.Contains("sound: rocket_explosion", output);
			Assert.False(missileLeft);

			// the detector fires along its sensor line once it sweeps the ship, 200 along it (after a 2.5 s cooldown)
			Assert.Equal(80, FirstHit(6, "RotatingDetector360Enemy", (e, f) => e.position + new Vector3(0, 200, 0), 480, 480, out speed, out output));
			Assert.Contains("sound: rotatingdetectorrocket_launch", output);
		}

		[Fact]
		public void FallingRocks_StrikeTheShipAndVanishWithIt_SlidingDoorRises()
		{
			// L7: the spawner drops rocks while the ship is 500-1200 away; the ship waits under the first one, then self-destructs
			bool placed = false, rockLeftAfterDeath = true;
			float rockVyBefore = 0, rockVyAfter = 0;
			string input = GameRun.PressStart + "x289\nButtons.Y\nx20\n";
			PlayLevel(7, 0, f =>
			{
				Area a;
				AreaEnemy spawner = Find("FallingRocksEnemy", out a);
				PhysicsObject rock = GameRun.Level.PhysicsObjectsList.FirstOrDefault(o => o.Name == "Rock Rocket");
				if (rock == null && !placed)
					PlaceShip(spawner.position + new Vector3(0, -510, 0));
				else if (!placed)
				{
					placed = true;
					rockVyBefore = rock.RigidBody.Velocity.Y;
					PlaceShip(rock.position + new Vector3(0, -2, 0));
				}
				if (f == 60)
					rockVyAfter = rock.RigidBody.Velocity.Y;
				rockLeftAfterDeath = rock != null;
			}, input);
			Assert.True(rockVyBefore < -40 && rockVyAfter > rockVyBefore + 30, "the ship stops the rock: " + rockVyAfter);
			Assert.False(rockLeftAfterDeath);

			// L5: the door slides up 37 units over 120 s, with its sound; resting against it costs nothing
			float y20 = 0, y320 = 0;
			int health = 0;
			string output = PlayLevel(5, 300, f =>
			{
				Area a;
				AreaEnemy door = Find("SlidingDoorEnemy", out a);
				if (f == 20)
					y20 = door.position.Y;
				y320 = door.position.Y;
				PlaceShip(Edge(door, Vector3.Left));
				health = GameRun.Ship.Health;
			});
			Assert.InRange(y320 - y20, 1.4f, 1.7f);
			Assert.Equal(100, health);
			Assert.Contains("sound: slidingdoor_enemy", output);
		}

		[Fact]
		public void SolidEnemies_AreHarmlessAtRest_ButCrashingIntoThemHurts()
		{
			// the ship rests 20 below the turret (below its aim, which reaches 20 below its base), then flies into it from 4 below
			foreach (int gap in new[] { 20, 4 })
			{
				int health = 0;
				string output = PlayLevel(2, 30, f =>
				{
					Area a;
					AreaEnemy turret = Find("TurretEnemy", out a);
					// beside the turret first: the ship's move there from the start crosses no item
					if (f == 20)
						PlaceShip(turret.position + new Vector3(100, -150, 0));
					else if (f < 23)
						PlaceShip(Edge(turret, Vector3.Down) - new Vector3(0, gap + GameRun.Ship.BBox.Max.Y - GameRun.Ship.position.Y, 0));
					if (f == 22 && gap == 4)
						GameRun.Ship.RigidBody.Velocity = new Vector3(0, 60, 0);
					health = GameRun.Ship.Health;
				});
				if (gap == 20)
					Assert.Equal(100, health);
				else
				{
					Assert.True(health < 100);
					Assert.Contains("sound: ship_hit", output);
				}
			}
		}

		[Fact]
		public void EveryLevelRunsWithItsEnemiesActive()
		{
			HashSet<string> sounds = new HashSet<string>();
			for (int lv = 1; lv <= 10; lv++)
			{
				int index = 0, level = lv, registeredTwice = -1;
				// the ship visits each area in turn, so that the camera brings each one into play
				string output = PlayLevel(lv, 14 * 150, f =>
				{
					int k = (f - 20) / 150;
					if (k < GameRun.Level.areas.Length)
						PlaceShip(GameRun.Level.areas[k].position);
					index = GameRun.Level.Index;
					if (f == 20)
						registeredTwice = GameEngine.GraphicsEngine.ParticleSystems.Count - GameEngine.GraphicsEngine.ParticleSystems.Distinct().Count();
				});
				Assert.Equal(level, index);
				Assert.Equal(0, registeredTwice);
				sounds.UnionWith(output.Split('\n').Where(line => line.StartsWith("sound: ")));
			}
			foreach (string cue in new[] { "enemy_spike", "hammer_enemy", "enemy_turret", "rocket_launch", "slidingdoor_enemy" })
				Assert.Contains("sound: " + cue, sounds);
		}
		#endregion

		#region Rules
		[Fact]
		public void LaserBeam_HurtsOnlyWhileOn_3sOn2sOff()
		{
			bool wasOff = false;
			int healthWhileOff = 0, healthOn = 100, offAt = 0, onAgainAt = 0;
			Vector3 edge = Vector3.Zero;
			string output = PlayLevel(1, 330, f =>
			{
				Area a;
				AreaEnemy laser = Find("LaserEnemy", out a);
				AreaEnemy beam = (AreaEnemy)laser.Children[2];
				if (wasOff && beam.Active && onAgainAt == 0)
					onAgainAt = f;
				if (!beam.Active && !wasOff)
				{
					wasOff = true;
					offAt = f;
					edge = Edge(beam, Vector3.Up);
				}
				// near the laser (so that its area is in view) until the beam goes off, then on its edge
				PlaceShip(wasOff ? edge : laser.position + new Vector3(0, 150, 0));
				if (!beam.Active)
					healthWhileOff = GameRun.Ship.Health;
				else if (wasOff)
					healthOn = Math.Min(healthOn, GameRun.Ship.Health);
			});
			Assert.True(wasOff);
			// on for 3 s from when its area comes into view (the ship is by it from frame 20), then off for 2 s
			Assert.InRange(offAt, 200, 203);
			Assert.InRange(onAgainAt - offAt, 119, 121);
			Assert.Equal(100, healthWhileOff);
			Assert.True(healthOn < 100);
			Assert.Contains("sound: enemy_laser", output);
		}
		#endregion

		#region Physics
		[Fact]
		public void Gravity_AndLevelWinds_L4Left_L9Right_NoneAfterwards()
		{
			Vector3 v20 = Vector3.Zero, v80 = Vector3.Zero, v110 = Vector3.Zero, v170 = Vector3.Zero, v210 = Vector3.Zero, v270 = Vector3.Zero;
			float mass = 0;
			GameRun.PlayFull(GameRun.PressStart + "x270\n", null, null, f =>
			{
				if (f == 12)
					GameRun.Game.GoToLevel(4);
				if (f == 100)
					GameRun.Game.GoToLevel(5);
				if (f == 200)
					GameRun.Game.GoToLevel(9);
				mass = GameRun.Ship.RigidBody.Mass;
				if (f == 20) v20 = GameRun.Ship.RigidBody.Velocity;
				if (f == 80) v80 = GameRun.Ship.RigidBody.Velocity;
				if (f == 110) v110 = GameRun.Ship.RigidBody.Velocity;
				if (f == 170) v170 = GameRun.Ship.RigidBody.Velocity;
				if (f == 210) v210 = GameRun.Ship.RigidBody.Velocity;
				if (f == 270) v270 = GameRun.Ship.RigidBody.Velocity;
			});
			// one second each: gravity pulls with g times the ship's mass, a wind pushes with its force over the mass
			Assert.Equal(-9.8f * mass, v80.Y - v20.Y, 1);
			Assert.Equal(-180 / mass, v80.X - v20.X, 1);
			Assert.Equal(0, v170.X - v110.X, 1);
			Assert.Equal(-9.8f * mass, v170.Y - v110.Y, 1);
			Assert.Equal(200 / mass, v270.X - v210.X, 1);
		}

		[Fact]
		public void EnemiesActOnlyInAreasInView_AndTouchOnlyTheShipInTheirArea()
		{
			// L1: the UFO of area 11 stays put while the camera is at the start, patrols once the camera is there
			Vector3 at20 = Vector3.Zero, at90 = Vector3.Zero, at160 = Vector3.Zero;
			PlayLevel(1, 160, f =>
			{
				Area a;
				AreaEnemy ufo = Find("UFOEnemy", out a);
				if (f == 20) at20 = ufo.position;
				if (f == 90) at90 = ufo.position;
				if (f >= 100)
					PlaceShip(a.position + new Vector3(0, 200, 0));
				at160 = ufo.position;
			});
			Assert.Equal(at20.X, at90.X);
			Assert.NotEqual(at90.X, at160.X);

			// a ship put on the laser beam's edge is not hurt until the beam's area is one of the ship's areas (in view)
			int outside = 0, healthOutside = 100, health = 0;
			PlayLevel(1, 30, f =>
			{
				Area a;
				AreaEnemy laser = Find("LaserEnemy", out a);
				// (from frame 21 on, the frame before has run with the ship on the edge)
				if (f > 20 && !GameRun.Ship.potentialAreas.Contains(Array.IndexOf(GameRun.Level.areas, a)))
				{
					outside++;
					healthOutside = Math.Min(healthOutside, GameRun.Ship.Health);
				}
				PlaceShip(Edge(laser.Children[2], Vector3.Up));
				health = GameRun.Ship.Health;
			});
			Assert.True(outside > 0, "frames outside " + outside);
			Assert.Equal(100, healthOutside);
			Assert.True(health < 100);
		}
		#endregion
	}
}
