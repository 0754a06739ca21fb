// A trick the stickman dives with.
public class Tuck
{
    public float coinBonusTuck;

    public Tuck(int id)
    {
        // Id 0 gives 1, and each id adds 0.1, so id 21 gives about 3.1.
        coinBonusTuck = 1f + id * 0.1f;
    }
}
