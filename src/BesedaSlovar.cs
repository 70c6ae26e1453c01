[System.Serializable]
public class BesedaSlovar
{
    public string Beseda;

    public string Razlaga;

    /// <summary>
    /// a is the word, b its explanation; neither is checked.
    /// </summary>
    public BesedaSlovar(string a, string b)
    {
        this.Beseda = a;
        this.Razlaga = b;
    }
}
