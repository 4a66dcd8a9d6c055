// The jobs, run through the example's scenes and the stand-in's frame loop: commands in; scenes,
// PlayerPrefs, fields and what was drawn out. The stand-in is one static world, so the tests run
// one at a time, each on a fresh PlayerPrefs file.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri
{
    readonly StringWriter cikti = new StringWriter();

    public OyunTestleri()
    {
        // xUnit builds a new instance for each test, so each test gets its own temporary
        // PlayerPrefs file and starts with no saved progress.
        PlayerPrefs.path = Path.GetTempFileName();
        // Redirected before Program.Kur runs, so anything printed while the world is being set up
        // is captured too.
        Console.SetOut(cikti);
        Program.Kur();
    }

    static void Komut(params string[] satirlar)
    {
        foreach (string satir in satirlar)
            Program.Komut(satir);
    }

    // Loads level n; the next frame spawns the car, the one after starts it.
    static void Bolum(int n)
    {
        Application.LoadLevel(n);
        Komut("frames 3");
    }

    /// <summary>
    /// Looks up an object by name and returns its component of type T. It is used for the car, the
    /// wheels, the lights and the sounds.
    /// </summary>
    static T Bul<T>(string ad) where T : Component
    {
        return GameObject.Find(ad).GetComponent<T>();
    }

    static float Tork()
    {
        // The front-left wheel serves as the sample for drive torque in the throttle and speed
        // tests.
        return Bul<WheelCollider>("Wheel_FL").motorTorque;
    }

    /// <summary>
    /// Counts how often a scene was loaded, judged from the printed lines.
    /// </summary>
    int Yuklenen(string sahne)
    {
        // Each line is trimmed before it is compared, so a trailing carriage return or space does
        // not stop it from matching.
        return cikti.ToString().Split('\n').Count(s => s.Trim() == "LoadLevel " + sahne);
    }

    [Fact]
    public void MainMenuPlaysAndOpensMoreGames()
    {
        Komut("click 900 480");
        Assert.Contains("Box 747,0 533x238 logo", GUI.drawn);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Norsalin+Games", cikti.ToString());
        Komut("click 900 350");
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void InterstitialShowsOnceLoaded()
    {
        Komut("frames 1");
        // A single frame is enough for the interstitial to report that it shows once it has
        // loaded.
        Assert.Contains("Interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX shows", cikti.ToString());
    }

    [Fact]
    public void LevelScreenShowsProgressAndChoosesOpenLevel()
    {
        PlayerPrefs.SetInt("Level?", 2);
        Komut("click 900 350", "frames 1");
        Assert.Contains("Button 670,195 160x160 level2", GUI.drawn);
        Assert.Contains("Button 855,195 160x160 levelkilitli", GUI.drawn);
        Komut("click 700 250");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelAc"));
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingLoadsTheChosenLevel()
    {
        Komut("click 900 350", "click 560 270", "frames 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LevelSpawnsTheCarAndTheCameraFollows()
    {
        Bolum(1);
        Assert.Equal(new Vector3(0, 0, -20), GameObject.Find("Araba(Clone)").transform.position);
        Vector3 kamera = GameObject.Find("Main Camera").transform.position;
        Assert.True(kamera.z > -40 && kamera.y < 10);
    }

    [Fact]
    public void DrivingControls()
    {
        Bolum(1);
        // This holds the brake, headlight and horn buttons together and makes the wheels slip, so
        // every effect can be checked in the same frame.
        Komut("touch 1090 70 Began", "touch 70 650 Began", "touch 190 650 Began", "slip 20");
        Assert.Equal(100, Bul<WheelCollider>("Wheel_FR").brakeTorque);
        Assert.False(Bul<Light>("Far2").enabled);
        Assert.True(Bul<AudioSource>("Korna").isPlaying);
        Assert.True(Bul<AudioSource>("Kayma").enabled);
        Assert.Equal(30, Bul<WheelCollider>("Wheel_RR").brakeTorque);
        Komut("touch 1090 70 Ended", "touch 190 650 Ended", "key Jump down");
        Assert.Equal(100, Bul<WheelCollider>("Wheel_FL").brakeTorque);
        Assert.False(Bul<AudioSource>("Korna").isPlaying);
        // Setting the steering value directly stands in for tilt input.
        Bul<AracKontrol>("Araba(Clone)").donme = 0.5f;
        Komut("key Jump up", "rpm 300");
        Assert.Equal(0, Bul<WheelCollider>("Wheel_FL").brakeTorque);
        Assert.Equal(7.5f, Bul<WheelCollider>("Wheel_FL").steerAngle);
        // The expected pitch is worked out from the wheel rpm: 300 * 4.31 / 1500 + 1 ≈ 1.862.
        Assert.Equal(300 * 4.31f / 1500 + 1, Bul<AudioSource>("Araba(Clone)").pitch, 3);
    }

    [Fact]
    public void ParkingShowsWinMenuAndNextLevelRecordsProgress()
    {
        Bolum(1);
        // Entering zones 1 to 3 and then leaving zone 3 is not yet a park. The win menu appears
        // only after zones 3 and 4 are entered again with nothing left.
        Komut("enter 1", "enter 2", "enter 3", "exit 3", "frames 1");
        Assert.DoesNotContain("Box 280,0 400x270 basardin", GUI.drawn);
        Komut("enter 3", "enter 4", "frames 1");
        Assert.Contains("Box 280,0 400x270 basardin", GUI.drawn);
        Assert.Null(GameObject.Find("Menüler"));
        Komut("click 640 240");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("Level?"));
    }

    [Fact]
    public void CrashStopsTimeAndRetryRestartsIt()
    {
        Bolum(1);
        Komut("hit Engel", "frames 1");
        Assert.Contains("Box 280,0 400x270 kaybettin", GUI.drawn);
        Assert.False(Bul<AracKontrol>("Araba(Clone)").enabled);
        Assert.Null(GameObject.Find("Menüler"));
        Assert.Equal(0, Time.timeScale);
        Komut("click 640 240");
        Assert.Equal(1, Time.timeScale);
        // A count of two means one load came from Bolum(1) and one from the retry button.
        Assert.Equal(2, Yuklenen("1 Bolum1"));
        // After the reload, two frames let the car spawn and start before the second crash, whose
        // menu button leads to the main menu.
        Komut("frames 2", "hit Engel", "frames 1", "click 300 320");
        Assert.Equal("Giris", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseResumesAndRetries()
    {
        Bolum(1);
        Komut("touch 1210 650 Began");
        Assert.Contains("Button 448,168 384x128 devamEt", GUI.drawn);
        Komut("click 640 220");
        Assert.False(Bul<PauseMenu>("Araba(Clone)").enabled);
        Komut("touch 1210 650 Began", "click 640 360");
        Assert.Equal(2, Yuklenen("1 Bolum1"));
        // Pausing and then crashing shows that the crash menu's home button still resets the time
        // scale.
        Komut("frames 2", "touch 1210 650 Began", "hit Engel", "frames 1", "click 640 500");
        Assert.Equal("Giris", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ProgressOnlyMovesForward()
    {
        PlayerPrefs.SetInt("Level?", 5);
        Bolum(3);
        // With saved progress at 5, winning level 3 and pressing next leaves it at 5.
        Komut("enter 1", "enter 2", "enter 3", "enter 4", "frames 1", "click 640 240");
        Assert.Equal(5, PlayerPrefs.GetInt("Level?"));
        Bolum(5);
        // Winning level 5 raises the saved progress to 6, and the lower button returns to the main
        // menu.
        Komut("enter 1", "enter 2", "enter 3", "enter 4", "frames 1", "click 300 320");
        Assert.Equal(6, PlayerPrefs.GetInt("Level?"));
        Assert.Equal("Giris", Application.loadedLevelName);
    }

    [Fact]
    public void LockedLevelCannotBeChosenOpenLevelSixCan()
    {
        PlayerPrefs.SetInt("Level?", 5);
        // With progress at 5, clicking the sixth level's slot does nothing, so the level screen
        // stays.
        Komut("click 900 350", "click 900 450");
        Assert.Equal("Level", Application.loadedLevelName);
        PlayerPrefs.SetInt("Level?", 6);
        // The back button goes to the main menu, and the level screen is reopened after progress
        // is set to 6.
        Komut("click 500 600", "click 900 350", "click 900 450");
        Assert.Equal(6, PlayerPrefs.GetInt("LevelAc"));
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void PagesSlideBothWaysAndBackShowsFromPageTwo()
    {
        Komut("click 900 350", "frames 1");
        Assert.DoesNotContain(GUI.drawn, s => s.EndsWith(" onceki"));
        // Sixty frames let the page slide finish before the buttons are read.
        Komut("click 1100 350", "frames 60");
        Assert.Contains("Button 66,300 282x182 onceki", GUI.drawn);
        Assert.Contains("Button 315,195 160x160 levelkilitli", GUI.drawn);
        Komut("click 100 350", "frames 60");
        Assert.DoesNotContain(GUI.drawn, s => s.EndsWith(" onceki"));
        Assert.Contains("Button 335,195 160x160 levelkilitli", GUI.drawn);
        Komut("click 500 600");
        Assert.Equal("Giris", Application.loadedLevelName);
    }

    [Fact]
    public void GearsShiftUpAndDownWithWheelRpm()
    {
        Bolum(1);
        // At 500 wheel rpm the gear shifts up to 1, and at 250 it drops back to 0.
        Komut("rpm 500");
        Assert.Equal(1, Bul<AracKontrol>("Araba(Clone)").CurrentGear);
        Komut("rpm 250");
        Assert.Equal(0, Bul<AracKontrol>("Araba(Clone)").CurrentGear);
    }

    [Fact]
    public void ThrottleRampsByGearAndResetsOnLifting()
    {
        Bolum(1);
        // Holding the throttle gives torque scaled by gear. The expected value is 600 / 4.31 * 0.5
        // ≈ 69.61.
        Komut("touch 1210 70 Stationary 5");
        Assert.Equal(600 / 4.31f * 0.5f, Tork(), 2);
        Komut("touch 1210 70 Ended");
        Assert.Equal(0, Tork());
        // The reverse button switches the gear display to reverse, and the same hold then gives
        // 600 / 4.31 * -0.2 ≈ -27.84.
        Komut("touch 1210 190 Began", "touch 1210 70 Stationary 2");
        Assert.Equal("vitesGeri", Bul<GUITexture>("VitesGUI").texture.name);
        Assert.Equal(600 / 4.31f * -0.2f, Tork(), 2);
        // Lifting the touch and tapping the brake both leave torque and brake torque at zero.
        Komut("touch 600 300 Ended", "touch 1090 70 Began", "touch 600 300 Ended");
        Assert.Equal(0, Tork());
        Assert.Equal(0, Bul<WheelCollider>("Wheel_FL").brakeTorque);
    }

    [Fact]
    public void DriveTorqueIsCutAboveMaxSpeed()
    {
        Bolum(1);
        // Above top speed no drive torque is applied, and dropping back to 100 brings it back.
        Komut("speed 200", "touch 1210 70 Stationary 3");
        Assert.Equal(0, Tork());
        Komut("speed 100", "frames 1");
        Assert.True(Tork() > 0);
    }

    [Fact]
    public void CameraButtonCyclesEveryCamera()
    {
        Bolum(1);
        string[] kameralar = { "Kamera1", "Kamera2", "Kamera3" };
        // The order 1, 2, 0 shows that the camera button wraps from the third camera back to the
        // first, with exactly one camera active at a time.
        foreach (int secilen in new[] { 1, 2, 0 })
        {
            Komut("touch 310 650 Began");
            Assert.Equal(kameralar[secilen], kameralar.Single(k => GameObject.Find(k) != null));
        }
    }
}
