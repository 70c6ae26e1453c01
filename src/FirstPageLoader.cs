/// <summary>
/// Acts as a splash screen: Start runs two coroutines side by side, one changing tekst through
/// three messages at 1.5 s steps, the other starting an asynchronous load of scene index 1 after
/// 3.5 s.
/// </summary>
[System.Serializable]
public class FirstPageLoader : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh tekst;

    public bool KazemReklamo;

    public virtual void Start()
    {
        this.StartCoroutine_Auto(this.Proceed());
        this.StartCoroutine_Auto(this.KaziNeumnosti());
    }

    public virtual System.Collections.IEnumerator Proceed()
    {
        yield return new UnityEngine.WaitForSeconds(3.5f);
        UnityEngine.AsyncOperation async = UnityEngine.Application.LoadLevelAsync(1);
        yield return async;
    }

    public virtual System.Collections.IEnumerator KaziNeumnosti()
    {
        tekst.text = "Pripravljam vislice ...";
        yield return new UnityEngine.WaitForSeconds(1.5f);
        tekst.text = "Zbiram veje za grmado ...";
        yield return new UnityEngine.WaitForSeconds(1.5f);
        // Set at 3.0 s, so this message shows for about half a second before the load begins at
        // 3.5 s.
        tekst.text = "Luknjam ladjo ...";
    }

    public virtual void Main()
    {
    }

    public FirstPageLoader()
    {
    }
}
