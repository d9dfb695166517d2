// Stand-in for the game's ad service, rotator_reclam (not the service): the three request flags
// that the scripts raise. It shows no ad and grants no reward.
public class rotator_reclam {
	public static bool reclam_on_easy;
	public static bool reclam_on_hard;
	public static bool reclam_money_on;
}
