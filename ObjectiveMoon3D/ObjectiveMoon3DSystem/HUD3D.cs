namespace GameEngine3D.ObjectiveMoon3DSystem
{
	/// <summary>
	/// Indices of the elements of the Objective Moon 3D heads up display (OM3DHUD.Elements).
	/// </summary>
	public static class HUD3D
	{
		#region Constants
		/// <summary>Timer text.</summary>
		public const int TIMER_IDX = 0;
		/// <summary>Best time text.</summary>
		public const int BEST_TIME_IDX = 1;
		/// <summary>Health bar contour.</summary>
		public const int HEALTH_BAR_CONTOUR_IDX = 2;
		/// <summary>Health bar.</summary>
		public const int HEALTH_BAR_IDX = 3;
		/// <summary>Fuel bar contour.</summary>
		public const int FUEL_BAR_CONTOUR_IDX = 4;
		/// <summary>Fuel bar.</summary>
		public const int FUEL_BAR_IDX = 5;
		/// <summary>Fuel warning.</summary>
		public const int FUEL_WARNING_IDX = 6;
		/// <summary>Shield bar.</summary>
		public const int SHIELD_BAR_IDX = 7;
		/// <summary>Battery bar contour.</summary>
		public const int BATTERY_BAR_CONTOUR_IDX = 8;
		/// <summary>Battery bar.</summary>
		public const int BATTERY_BAR_IDX = 9;
		/// <summary>Pause menu.</summary>
		public const int MENU_IDX = 10;
		/// <summary>Pause menu selector.</summary>
		public const int MENU_SELECTOR_IDX = 11;
		/// <summary>Respawn message.</summary>
		public const int RESPAWN_IDX = 12;
		/// <summary>Restart level message.</summary>
		public const int RESTART_LEVEL_IDX = 13;
		/// <summary>Booster info message.</summary>
		public const int BOOSTER_IDX = 14;
		/// <summary>Time bar.</summary>
		public const int TIMER_BAR_IDX = 15;
		/// <summary>Game over message.</summary>
		public const int GAME_OVER_IDX = 16;
		/// <summary>Pause bar.</summary>
		public const int PAUSE_BAR_IDX = 17;
		/// <summary>Fuel tank empty message.</summary>
		public const int FUEL_TANK_EMPTY_IDX = 18;
		/// <summary>Do not save progress message.</summary>
		public const int DO_NOT_SAVE_PROGRESS_IDX = 19;
		/// <summary>Slow motion bar contour.</summary>
		public const int SLOW_MOTION_BAR_CONTOUR_IDX = 20;
		/// <summary>Slow motion bar.</summary>
		public const int SLOW_MOTION_BAR_IDX = 21;
		#endregion
	}
}
