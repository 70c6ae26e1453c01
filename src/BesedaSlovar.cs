[System.Serializable]
public class BesedaSlovar
{
    public string Beseda;

    public string Razlaga;

    /// <summary>
    /// beseda is the word, razlaga its explanation; neither is checked.
    /// </summary>
    public BesedaSlovar(string beseda, string razlaga)
    {
        this.Beseda = beseda;
        this.Razlaga = razlaga;
    }
}
