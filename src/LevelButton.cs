using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
    public int levelNumber;
    public Text textLevelNumber;
    public Sprite spriteButtonOpened, spriteButtonLocked;
    public GameObject[] starsOpened;
    public GameObject[] starsLocked;

    public void LoadLevel()
    {

        // The level may be chosen while the game is paused at timeScale 0, so time is restored
        // before the scene loads.
        Time.timeScale = 1; // восстановить нормальное течение времени
        // The Game scene reads which level to build from this saved key, so it is written before
        // loading.
        PlayerPrefs.SetInt("levelCurrent", levelNumber); // запомнить в настройках выбранный уровень
        Debug.Log("<color=yellow><b>Уровень " + levelNumber.ToString() + " загружен</b></color>");
        Application.LoadLevel("Game");
    }

    /// <summary>
    /// n must be between -1 and 3, since the star arrays are indexed up to n-1 and up to 2; each
    /// array needs at least three entries.
    /// </summary>
    public void SetStars(int n) {// к-во звезд, которые будут подсвечены (если -1, то уровень закрыт)
        if (n == -1)
        {// закрытый уровень
            GetComponent<Image>().sprite = spriteButtonLocked; // изменить картинку кнопки  уровня

            for (int i = 0; i < 3; i++)
            { // изменить картинку звезд 
                starsOpened[i].SetActive(false);
                starsLocked[i].SetActive(false);
            }

            // Only the Button component is disabled, so the button stays visible but cannot be
            // clicked.
            GetComponent<Button>().enabled = false; // сделать кнопку уровня недоступной 
            textLevelNumber.text = string.Empty; // удалить текст с цифрой в картинке кнопки уровня
        }
        else
        { // отрытый уровень
            GetComponent<Image>().sprite = spriteButtonOpened;

            // With n = 2, the locked stars 0 and 1 are hidden, stars 0 and 1 are lit, and star 2
            // stays empty.
            for (int i = 0; i <= n - 1; i++)
            {
                starsLocked[i].SetActive(false); // погасить звезды
            }
            for (int i = 0; i < n; i++)
            {
                starsOpened[i].SetActive(true); // зажечь звезды
            }

            for (int i = n; i < 3; i++)
            {
                starsOpened[i].SetActive(false); // выключить пустые звезды
            }
            // вывести цифру с номером уровня в кнопке
            textLevelNumber.text = levelNumber.ToString();
        }
    }
}
