/*
 * PopupOpener subclass that carries a star count and overrides OpenPopup.
 */
namespace Ricimi
{
    public class PlayPopupOpener : PopupOpener
    {
        public int starsObtained;

        public override void OpenPopup()
        {
        }
    }
}
