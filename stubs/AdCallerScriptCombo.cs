// Stand-in of the ad service, not the service: it shows no ads. Each request prints one line, and
// there is never a rewarded video to show.
public class AdCallerScriptCombo
{
    public static AdCallerScriptCombo Instance = new AdCallerScriptCombo();

    public void LoadAdCall()
    {
        Console.WriteLine("Ad: LoadAdCall requested, no ad shown");
    }

    public void LevelCompleteAdCall()
    {
        Console.WriteLine("Ad: LevelCompleteAdCall requested, no ad shown");
    }

    // No video: it answers "none" the way Menu hears it.
    public void RewardedAdShowMultiple()
    {
        Console.WriteLine("Ad: RewardedAdShowMultiple requested, no video available");
        Menu.rewardempty = true;
    }
}
