/// <summary> The level scenes, 9 to 12. </summary>
public static partial class Scenes
{
    static void Level(int index) { }
}
