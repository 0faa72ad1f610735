/// <summary>
/// One instance for the whole program, so count and selected carry over from scene to scene.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager();

	public int count;
	public int selected;
	// Set while the exit dialog is open; the store links stay shut meanwhile.
	public bool b_ExitDialogEnable;
}
