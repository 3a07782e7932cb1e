// Stand-in for NGUI 3's UISlider: a progress bar the player can drag; keeps its value.
public class UISlider : UIProgressBar
{
}
