/// <summary>
/// Works as one letter key: pressing shows tekstura on the parent's GUI texture, and releasing
/// shows teksturaUP, passes the key's label text to KodaGlavna.StisnjenaCrka, then hides both
/// parent texture and label.
/// </summary>
[System.Serializable]
public class CrkaStisni : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture tekstura;

    public UnityEngine.Texture teksturaUP;

    private string besedaIsci;

    public GUIIgra KodaGlavna;

    public virtual void OnMouseDown()
    {
        this.transform.parent.guiTexture.texture = this.tekstura;
    }

    public virtual System.Collections.IEnumerator OnMouseUp()
    {
        this.transform.parent.guiTexture.texture = this.teksturaUP;
        string StCr = this.guiText.text;
        this.KodaGlavna.StisnjenaCrka(StCr);
        // The 0.1 s pause lets the released texture show before the key disappears.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        this.transform.parent.guiTexture.enabled = false;
        this.guiText.enabled = false;
    }

    public virtual void Main()
    {
    }

    public CrkaStisni()
    {
    }
}
