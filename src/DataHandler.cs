/// <summary>
/// State of the current run, read and written by the handlers.
/// </summary>
public static class DataHandler {
	public static float TruckHealth = 1;
	public static float RemainingFuel = 1;
	public static bool StartFuelDraining = false;
	public static bool GameOver = false;
	public static bool GamePause = false;
}
