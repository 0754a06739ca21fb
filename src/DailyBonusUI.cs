using UnityEngine;

public class DailyBonusUI : MonoBehaviour
{
    // the prize of each day of the streak
    static int[] prizes = { 50, 100, 150, 200, 300, 500 };

    public UILabel lbDay;
    public RandomRewardUI randomReward;

    /// <summary>
    /// day counts from 0 and must be 0 to 5. For example, day 2 shows "Day 3" and a prize of 150.
    /// </summary>
    public void Show(int day)
    {
        gameObject.SetActive(true);
        lbDay.text = "Day " + (day + 1);
        randomReward.Show(prizes[day]);
    }
}
