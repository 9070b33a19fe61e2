/*
 * Filters a fixed list of names by prefix as the user types and shows the matches in a pool of
 * item objects. Start copies the names of kmain.Brain from the object called Game into planets,
 * labels items in the same order, then hooks ValueChangeCheck to every text change. Each change
 * capitalises the first letter, collects the names starting with that text and rewrites the item
 * labels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;



public class PlanetSearch : MonoBehaviour
{


    List<string> planets;
    public InputField mainInputField;
    public GameObject[] brain; 
    public GameObject[] items; 

    public void Start()
    {
        // items[i] is labelled from brain[i], so items needs at least brain.Length entries.
        brain = GameObject.Find("Game").GetComponent<kmain>().Brain;
        mainInputField.onValueChange.AddListener(delegate { ValueChangeCheck(); });

        print(transform.childCount);
        planets = new List<string>();
        
        for (int i = 0; i < brain.Length; i++)
        {
            string obname = brain[i].name;
            planets.Add(obname);

            items[i].GetComponentInChildren<Text>().text = obname;
        }
    }


    void ValueChangeCheck()
    {
       
        string typedCharacters = FirstLetterToUpper(mainInputField.text);
        int i = 0;

        // Matches fill items from index 0 in brain order. Entries after the last match are hidden.
        foreach (string text in GetPossibleMatches(typedCharacters))
        {
          
            // Empty names are skipped without taking a slot, so i counts only the items actually
            // shown.
            if (string.IsNullOrEmpty(text))
            {
               
                continue;
            }
            else
            {
                items[i].SetActive(true);
                items[i].GetComponentInChildren<Text>().text = text;
                Debug.Log(text);
                i++;
            }
           
        }
        // Continues from the first unused index, so items left over from a longer earlier result
        // are hidden.
        for (; i < items.Length; i++)
        {
            items[i].SetActive(false);
        }


        Debug.Log("Value Changed");
    }


    public string FirstLetterToUpper(string str)
    {
        if (str == null)
            return null;

        // A one-character string takes the final branch, so "e" becomes "E", while "ea" becomes
        // "Ea"; an empty string stays empty.
        if (str.Length > 1)
            return char.ToUpper(str[0]) + str.Substring(1);

        return str.ToUpper();
    }
    List<string> GetPossibleMatches(string typedCharacters)
    {
        List<string> returnStr = new List<string>();

        int strLength = typedCharacters.Length;

        foreach (string planet in planets)
        {
           
            // Case-sensitive prefix test: "Ma" matches "Mars" but not "mars", and an empty string
            // matches every name, so clearing the field shows all of them.
            if (planet.Length >= strLength && planet.Substring(0, strLength).Equals(typedCharacters))
            {
              

                returnStr.Add(planet);
            }
        }

        return returnStr;
    }

    }
