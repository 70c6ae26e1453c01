[System.Serializable]
public class CrkaStisni : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture tekstura;

    public UnityEngine.Texture teksturaUP;

    private string besedaIsci;

    public GUIIgra KodaGlavna;

    /// <summary>
    /// The parent holds the button texture; this object holds the letter text.
    /// </summary>
    public virtual void OnMouseDown()
    {
        ((UnityEngine.GUITexture)((UnityEngine.Component)((UnityEngine.Component)this).transform.parent).guiTexture).texture = this.tekstura;
    }

    public virtual System.Collections.IEnumerator OnMouseUp()
    {
        ((UnityEngine.GUITexture)((UnityEngine.Component)((UnityEngine.Component)this).transform.parent).guiTexture).texture = this.teksturaUP;
        string StCr = (string)null;
        StCr = ((UnityEngine.Component)this).guiText.text;
        // The button's own label is the letter sent to the round.
        this.KodaGlavna.StisnjenaCrka(StCr);
        // Waits 0.1 s with the raised texture showing, then hides the button so the letter can't
        // be pressed again.
        yield return (object)new UnityEngine.WaitForSeconds((float)0.10000000149011612);
        ((UnityEngine.Behaviour)((UnityEngine.Component)((UnityEngine.Component)this).transform.parent).guiTexture).enabled = false;
        ((UnityEngine.Behaviour)((UnityEngine.Component)this).guiText).enabled = false;
    }

    public virtual void Main()
    {
    }

    public CrkaStisni()
    {
    }
}
