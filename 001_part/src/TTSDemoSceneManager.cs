using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Reads the Content text aloud and speaks object names through TTSManager, toggling icon colours
/// to show the speaking state.
/// </summary>
public class TTSDemoSceneManager : MonoBehaviour
{
	private bool _initializeError;
	/// <summary>
	/// Placeholder only; play() overwrites it with the Content text before speaking.
	/// </summary>
	private string _inputText= "\n" + "\n" + "\n\n";
	private float _pitch= 1.0f;
	private float _speechRate= 1.0f;
	private int _speechId= 0;
	private int _selectedLocale= 0;
    public  bool Audio_speak;
    public  bool Audio_objectname;



    private string[] _localeStrings;
    // Use this for initialization
    void Start()
	{
        Audio_speak = false;
        Audio_objectname = false;
		// IMPORTANT! :
		// Initialize TTSManager with this game object's name and the name of the method that should be called upon TTS initialize
	    TTSManager.Initialize(transform.name, "OnTTSInit");
	}
    /// <summary>
    /// Acts as a toggle: the first call speaks, the next call, or any call while TTS is not
    /// initialized, stops speech and resets the icon.
    /// </summary>
    public void play()
    {
        // checking is TTS is initialized before speaking

        if (TTSManager.IsInitialized() && !Audio_speak)
        {
            Audio_speak = true;
            
            _inputText = GameObject.Find("Content").GetComponent<Text>().text;
            // Color components are 0 to 1, so 150 and 255 are clamped and this gives a cyan-like
            // colour at full alpha, not an RGB 0-255 blue.
            GameObject.Find("Audioicon").GetComponent<Image>().color = new Color(0f,150f,255f,255f);
            // IMPORTANT! :
            // TTSManager Speak method parameters :
            // 1. The text to speak
            // 2. Flush (true) : Ignore all currently playing/waiting speechs
            // 3. The destinated stream to play the text on : Voice call stream, system stream, music stream, etc.
            // 4. Volume in [0, 1]
            // 5. Pan in [-1, 1]
            // 6. The name of the game object that will broadcast TTS listeners
            // 7. The name of the method that should be called when the speech is completed
            // 8. The utterance ID of the speech (NOT required)
		  TTSManager.Speak(_inputText, false, TTSManager.STREAM.MUSIC, 1.0f, 0.0f, transform.name, "OnSpeechCompleted", "speech_" + (++_speechId));

        }
        else
        {
            TTSManager.IsInitialized();
            Audio_speak = false;
            GameObject.Find("Audioicon").GetComponent<Image>().color = Color.white;
            TTSManager.Stop();
           
        }
    }
     /// <summary>
     /// Speaks without any toggle flag or initialization check, queued behind current speech since
     /// flush is false.
     /// </summary>
     public void play_obj(string obj_inputText)
    {
            // IMPORTANT! :
            // TTSManager Speak method parameters :
            // 1. The text to speak
            // 2. Flush (true) : Ignore all currently playing/waiting speechs
            // 3. The destinated stream to play the text on : Voice call stream, system stream, music stream, etc.
            // 4. Volume in [0, 1]
            // 5. Pan in [-1, 1]
            // 6. The name of the game object that will broadcast TTS listeners
            // 7. The name of the method that should be called when the speech is completed
            // 8. The utterance ID of the speech (NOT required)
        TTSManager.Speak(obj_inputText, false, TTSManager.STREAM.MUSIC, 1.0f, 0.0f, transform.name, "OnSpeechCompleted", "speech_" + (++_speechId));

        }

    
    /// <summary>
    /// Only flips the flag and icon; speaking the name itself happens elsewhere when
    /// Audio_objectname is set.
    /// </summary>
    public void play_objectname()
    {
        if (TTSManager.IsInitialized() && !Audio_objectname)
        {
            Audio_objectname = true;
            GameObject.Find("audio_obj").GetComponent<Image>().color = new Color(0f, 150f, 255f, 255f);
        }
        else
        {
            Audio_objectname = false;
            GameObject.Find("audio_obj").GetComponent<Image>().color =Color.white;
            TTSManager.Stop();

        }
    }

    void OnDestroy()
	{
		TTSManager.Shutdown();
	}


	//----------------TTS Listeners---------------------
	void OnTTSInit( string message )
	{
		// The message must be an integer string; int.Parse throws otherwise.
		int result = int.Parse( message );
		// If the TTS is well-initialized, we get all the available languages supported by the initialized TTS engine
		if ( result == 0 )
		{
			List<TTSManager.Locale> locales = TTSManager.GetAvailableLanguages();
			_localeStrings = new string[locales.Count];
			for ( int i = 0; i < _localeStrings.Length; i++ )
			{
				_localeStrings[i] = locales[i].Name;
			}

		}
		else if( result == -1 )
			_initializeError = true;
	}


	void OnSpeechCompleted( string id )
	{
		Debug.Log( "Speech '" + id + "' is complete." );
	}

	void OnSynthesizeCompleted( string id )
	{
		Debug.Log( "Synthesize of speech '" + id + "' is complete." );
	}
}
