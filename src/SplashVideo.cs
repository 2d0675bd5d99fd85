/*
 * Plays one full-screen splash movie on black, skippable by input and chosen by inspector flag,
 * then loads another scene.
 */
using UnityEngine;

public class SplashVideo : MonoBehaviour {
    public bool vitalSplash;
    public bool gssSplash;
    public bool titanSplash;
    public bool whiplashSplash;
    public bool tFGSplash;

    private void Start() {
        // Only the first true flag in this order plays; with none set, no movie plays.
        if (this.vitalSplash) {
            Handheld.PlayFullScreenMovie("Vital.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        } else if (this.gssSplash) {
            Handheld.PlayFullScreenMovie("GssSplash.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        } else if (this.titanSplash) {
            Handheld.PlayFullScreenMovie("Titan.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        } else if (this.whiplashSplash) {
            Handheld.PlayFullScreenMovie("Whiplash.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        } else if (this.tFGSplash) {
            Handheld.PlayFullScreenMovie("TGF.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }

        // Runs whether or not a movie played, loading build index 1.
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}
