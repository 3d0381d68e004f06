// Stand-in for Unity's UnityEngine.EventSystems.IPointerExitHandler.
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
