/// <summary>
/// The state that the scenes share: the mode and level chosen in the menus, read in the play scene.
/// </summary>
public class ECDGlobalVariables
{
	public static bool ObjectiveMood, ObjectiveMoodLevel1, ObjectiveMoodLevel2, ObjectiveMoodLevel3, ObjectiveMoodLevel4;
	public static bool TimeTrialMood, TimeTrialMoodLevel1, TimeTrialMoodLevel2, TimeTrialMoodLevel3, TimeTrialMoodLevel4;
	public static bool EndLessMode, isLevelComplate;
	public static int levelcount, TotalEnemyDestroyed;
	// The volume the time trial menu gives AudioListener; nothing sets it, so it stays at full.
	public static float Sound = 1;
}
