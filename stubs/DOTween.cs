// Stand-in for the DOTween tweening library: GamePause names its namespace and uses nothing in it.
namespace DG.Tweening { }
