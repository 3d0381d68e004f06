// Stand-in for Unity's UnityEngine.EventSystems.IPointerEnterHandler.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
