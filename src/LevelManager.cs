/*
 * Keeps the game's mode, level name, score and previous score in static fields, and keeps a high
 * score, ball count and page flags on the component. Start publishes the component in instance.
 * Each static setter forwards to an instance method, so those setters need a LevelManager to have
 * started first. The instance setters write static fields, so they change the values every
 * LevelManager reports.
 */
using UnityEngine;
    public class LevelManager : MonoBehaviour {
    /// <summary>
    /// Set in Start and never cleared. Every static wrapper dereferences it, so calling one before
    /// any Start has run throws NullReferenceException.
    /// </summary>
    public static LevelManager instance;
    public static int mode = 1;
    public static string level, score, preScore;
    public bool fcPage;
    public int highScore;
    public bool helpPage;
    public bool getContC;
    public static bool helporsettings = false;
    private int ballleft=0;
    // Use this for initialization

		void Start () {
		    // With more than one LevelManager, whichever starts last becomes the instance.
		    instance = this;
		}

    // Update is called once per frame
    void Update () {

		}


    /// <summary>
    /// Only case 1 acts, by calling SetStatium, whose body is empty. 2, 3 and any other value do
    /// nothing.
    /// </summary>
    static void LoadLevel(int level)
    {
        switch (level) {
        case 1:
                instance.SetStatium();
            break;
        case 2:
            break;
        case 3:
            break;
        }
		}

    void SetStatium()
    {
    }

    public string getLevel()
    {
        return level;
    }

   public int getMode()
    {
        return mode;
    }

    public void SetMode(int n)
    {
        mode = n;
    }

    public void SetLevel(string s)
    {
        level = s;
    }

    public void setScore(string s)
    {
        score = s;
    }

    public string getScore()
    {
        return score;
    }

    public int getBallLeft()
    {
        return ballleft;
    }
    public void setBallLeft(int ballL)
    {
        ballleft = ballL;
    }

    public string getPreScore()
    {
        return preScore;
    }


    public void setPreScore(string s)
    {
        preScore = s;
    }

    public void setFC(bool c) {

        fcPage = c;

    }
    public bool getContinousC()
    {
        return getContC;
    }
    public void setContinousC(bool c)
    {
        getContC = c;
    }
    public static void SetContC(bool c)
    {
        instance.setContinousC(c);
    }
    public bool getFC() {

        return fcPage;
    }

    public void sethighScore(int hscore)
    {
        highScore = hscore;
    }

    public int gethighScore()
    {
        return highScore;
    }

    //helppage
    public bool gethelpPageCon()
    {
        return helpPage;
    }
    public void sethelpPageCon(bool con)
    {
        helpPage = con;
    }

    public static void SetModes(int n)
    {
        instance.SetMode(n);
    }

    public static void SetLevels(string l)
    {
        instance.SetLevel(l);
    }
    public static void SetScore(string s)
    {
        instance.setScore(s);
    }

    public static void SetPreScore(string s)
    {
        instance.setPreScore(s);
    }


    /// <summary>
    /// Writes the mode, level and score statics and then this instance's fcPage flag. preScore, the
    /// ball count and the high score keep their values.
    /// </summary>
    public static void SetLevelStatus(int mode, string level, string score,bool con)
    {
        instance.SetMode(mode);
        instance.SetLevel(level);
        instance.setScore(score);
        instance.setFC(con);
    }

    public static void SetBallLefts(int ballL)
    {
        instance.setBallLeft(ballL);
    }

    public static void SetHighScore(int hscore)
    {
        instance.sethighScore(hscore);
    }

    public static void HelporSetting(bool con)
    {
    }

    //fail page high score
    public static void SetFailHighScore(int sc)
    {
        // Writes the same highScore field as SetHighScore, so whichever of the two runs last wins.
        instance.sethighScore(sc);
    }

}
