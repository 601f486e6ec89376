namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// Enumera as fases do jogo.
    /// </summary>
    public enum LoaderType
    {
        MAINMENU,
        MENUITEMS,
        LEVELSCOMMON,
        LEVEL01,
        LEVEL01ELEMENTS,
        LEVEL02,
        LEVEL02ELEMENTS,
        LEVEL03,
        LEVEL03ELEMENTS,
        LEVEL04,
        LEVEL04ELEMENTS,
        LEVEL05,
        LEVEL05ELEMENTS,
        LEVEL06,
        LEVEL06ELEMENTS,
        LEVEL07,
        LEVEL07ELEMENTS,
        LEVEL08,
        LEVEL08ELEMENTS,
        LEVEL09,
        LEVEL09ELEMENTS,
        LEVEL10,
        LEVEL10ELEMENTS,
        CHARACTERS,
        SHIPPARTS,
        ITEMS,
        ENEMIES,
        HUD,
    }
    /// <summary>
    /// Enumera os tipos de elementos que o player pode possuir.
    /// </summary>
    public enum PlayerLoader
    {
        SHIP,
        ROTOR,
        SPOT,
        SOUL
    }
}
