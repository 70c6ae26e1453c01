[System.Serializable]
public class FirstPageLoader : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh tekst;

    public bool KazemReklamo;

    /// <summary>
    /// Both coroutines start together, so the messages play during the loading wait.
    /// </summary>
    public virtual void Start()
    {
        ((UnityEngine.MonoBehaviour)(this)).StartCoroutine_Auto(this.Proceed());
        ((UnityEngine.MonoBehaviour)(this)).StartCoroutine_Auto(this.KaziNeumnosti());
    }

    public virtual System.Collections.IEnumerator Proceed()
    {
        // Messages appear at 0, 1.5 and 3 s, so the last one shows for 0.5 s before loading.
        yield return (object)new UnityEngine.WaitForSeconds((float)3.5);
        UnityEngine.AsyncOperation async = (UnityEngine.AsyncOperation)null;
        // Scene index 1 must be in the build settings.
        async = UnityEngine.Application.LoadLevelAsync(1);
        yield return (object)async;
    }

    public virtual System.Collections.IEnumerator KaziNeumnosti()
    {
        tekst.text = (string)"Pripravljam vislice ...";
        yield return (object)new UnityEngine.WaitForSeconds((float)1.5);
        tekst.text = (string)"Zbiram veje za grmado ...";
        yield return (object)new UnityEngine.WaitForSeconds((float)1.5);
        tekst.text = (string)"Luknjam ladjo ...";
    }

    public virtual void Main()
    {
    }

    public FirstPageLoader()
    {
    }
}
