/// <summary>
/// The game's shared state. One instance for the whole run, made on first use, so what one scene
/// writes (fruit_type, glass_num, machine_flvrs, level, ...) is what the next scene reads after a
/// load.
/// </summary>
public class GameManager
{
	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	// Written just before each load of "LoadingScreen 1", for the loading scene to read.
	public int level;
	public int fruit_type;
	public int cutCount;
	public int tray_num;
	public int glass_num;
	public int machine_flvrs;
	public int toping_type;
	public int sprnkle_num;
	public int fruit_num;
	public int candy_num;
	public int straws_num;
	public int t_btnCount;

	public bool canvasbol;
	public bool barCheck;
	public bool blendrShake;
	public bool fillingChek;
	public bool t_bol_check;
	public bool sprinklbol;
	public bool drinkbol;
}
