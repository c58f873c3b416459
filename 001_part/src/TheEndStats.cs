using UnityEngine;

#if UNITY_PS4 && !UNITY_EDITOR && !NO_UNITY_PS4
using Sony.NP;
#endif

public class TheEndStats : MonoBehaviour
{
    public TextMesh values;
    public TextMesh percent;
    public GameObject percenttitle;

    void Start()
    {
    }

    void Percentage()
    {

        if (percent)
        {
            float total = 0;

            if (CharacterSelect.sheriff == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.farmer == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.counselor == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.drunk == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.housewife == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.jock == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.nurse == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.girlscout == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.gravedigger == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.mountainman == true)
            {
                total += 5.5f;
            }

            if (CharacterSelect.grimkey == true)
            {
                total += 5.5f;
            }

            if (Shards.cave == true)
            {
                total += 5.5f;
            }

            if (Shards.crypt == true)
            {
                total += 5.5f;
            }

            if (Shards.hospital == true)
            {
                total += 5.5f;
            }

            if (Gas.res1 == true)
            {
                total += 5.5f;
            }

            if (Gas.res2 == true)
            {
                total += 5.5f;
            }

            if (Gas.res3 == true)
            {
                total += 5.5f;
            }

            if (Gas.res4 == true)
            {
                total += 5.5f;
            }

            if (total >= 99)
            {
                total = 100;
            }

            if (total >= 100)
            {
                percenttitle.transform.localPosition = new Vector3(-0.0037f, percenttitle.transform.localPosition.y, percenttitle.transform.localPosition.z);
            }
            else if ((total < 100 || total == 100) && total > 9)
            {
                percenttitle.transform.localPosition = new Vector3(-0.00241f, percenttitle.transform.localPosition.y, percenttitle.transform.localPosition.z);
            }
            else if (total < 10 || total == 10)
            {
                percenttitle.transform.localPosition = new Vector3(-0.0013f, percenttitle.transform.localPosition.y, percenttitle.transform.localPosition.z);
            }

            percent.text = Mathf.Round(total).ToString();
        }
    }

    void Update()
    {
        Percentage();

        string time = string.Format("{0}:{1:00}:{2:00}", (int)Game.time / 3600, ((int)Game.time % 3600) / 60, ((int)Game.time % 3600) % 60);
        
        values.text = (TrackTotal.zombies.ToString()) + "\n" + (TrackTotal.food.ToString()) + "\n" + (TrackTotal.resources.ToString()) + "\n" + (TrackTotal.bones.ToString()) + "\n" + (TrackTotal.treescut) + "\n" + (TrackTotal.trees) + "\n" + ((TrackTotal.herd/2).ToString()) + "\n" + (TrackTotal.herd) + "\n" + (TrackTotal.shots) + "\n" + (TrackTotal.landed) + "\n" + (TrackTotal.lives) + "\n\n" + (time);

        if (TrackTotal.difficulty == 0)
		{
			values.text += "\nEasy";
		}
		
		if (TrackTotal.difficulty == 1)
		{
			values.text += "\nNormal";
		}
		
		if (TrackTotal.difficulty == 2)
		{
			values.text += "\nHard";
		}
		
		if (TrackTotal.difficulty == 3)
		{
			values.text += "\nHardcore";
		}
		
		if (TrackTotal.difficulty == 4)
		{
			values.text += "\nSurvival";
		}

		if (TrackTotal.difficulty == 5)
		{
			values.text += "\nOnslaught";
		}
		
		if (Cheats.cheated == true)
		{
			values.text += "\nCheated";
		}
    }
}
