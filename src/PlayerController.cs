using UnityEngine;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public class PlayerController : MonoBehaviour
{

    public float speed;

    public Text countText;

    public Text winText;
    public Text loseText;

    public Button restartButton;
    public Button quitButton;

        public Button restartButton1;
    public Button quitButton1;

    public AudioSource triggerAudio;
    public AudioSource winAudio;

    public AudioSource backgroundAudio;

    public AudioSource loseAudio;

    public Transform SpawnPoint; // where the player will spawn

    private Renderer sphere;

    private Rigidbody rb;

    private int count;

    private float timer;

    public Text GameCountTimeText;


// Start is called before the first frame update
void Start () {

    // Countdown length in seconds. Update subtracts scaled frame time from it.
    timer = 60;

    rb = GetComponent<Rigidbody> ();

    sphere = gameObject.GetComponent<Renderer>();

    count = 0;
    SetCountText();
    
    loseText.text = "";
    winText.text = "";

    GameCountTimeText.text = ""; 

    // The 1-suffixed pair shows during play, and the other pair replaces it once the game ends.
    restartButton1.gameObject.SetActive(true);
    quitButton1.gameObject.SetActive(true);

    restartButton.gameObject.SetActive(false);
    quitButton.gameObject.SetActive(false);

}

// Update is called once per frame
private void Update() {
    
    if (timer <= 0) { // Stop when the time is 0
        PauseGame();
        LoseGame();
        // With timeScale at 0, deltaTime is 0, so the timer stays at 60 and the lose branch does
        // not repeat.
        timer = 60;
    }
    else{
    // The cast truncates, so 59.7 seconds displays as 59.
    GameCountTimeText.text = ((int)timer).ToString();
    }
    timer -= Time.deltaTime;
            

    if (rb.transform.position.y < 0) {
        // Falling below y = 0 puts the ball back at SpawnPoint.
        rb.transform.position = SpawnPoint.position;
    }
}

private void FixedUpdate () { 
    // Gets the axes input from the user
    float moveHorizontal = Input.GetAxis ("Horizontal");
    float moveVertical = Input.GetAxis ("Vertical");

    // creates a movement vector by using the movehorizontal and moveVertical variables.
    Vector3 movement = new Vector3 (moveHorizontal, 0, moveVertical);
    // The force scales with speed, which grows 0.5 per cube, so 18 cubes add 9.
    rb.AddForce (movement * speed);

}

// Code inside here will be executed after the player collides with another object
void OnTriggerEnter (Collider other) {
    if (other.gameObject.CompareTag ("Pick Up")) { 
        speed += 0.5f; //each collected cube increases the movement speed
        // After all 18 cubes, the scale has grown by 0.9 per axis.
        rb.gameObject.transform.localScale += new Vector3(0.05f,0.05f,0.05f); //the player will grow larger
        Color randomColor = new Color (Random.value, Random.value, Random.value, 1);
        sphere.material.color = randomColor;
        // Deactivating the cube keeps it from triggering or counting again.
        other.gameObject.SetActive (false);
        triggerAudio.Play ();
        count = count + 1;
        SetCountText ();

    }

    if (other.gameObject.CompareTag ("Barrier")) {
        PauseGame();
        LoseGame();
    }

}
// Code inside here changes the displayed text on the game's UI
void SetCountText () {
    countText.text = "Count: " + count.ToString ();
    if (count >= 18) { // the player will win at 18 counts which is the end of every cube
        PauseGame();
        winText.text = "You Win!";
        winAudio.Play ();
        restartButton1.gameObject.SetActive(false);
        quitButton1.gameObject.SetActive(false);
        restartButton.gameObject.SetActive(true);
        quitButton.gameObject.SetActive(true);
        backgroundAudio.Stop ();
    }
}

private void PauseGame() {
        Time.timeScale = 0;//the whole game will freeze
}

private void LoseGame() {
    loseText.text = "You Lose!";
    backgroundAudio.Stop ();
    loseAudio.Play ();
    restartButton1.gameObject.SetActive(false);
    quitButton1.gameObject.SetActive(false);
    restartButton.gameObject.SetActive(true);
    quitButton.gameObject.SetActive(true); 
}
}
