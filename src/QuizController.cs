/*
 * Runs a timed multiple-choice quiz in a Unity scene. Start builds a fixed pool of 92 questions,
 * each run shuffles that pool, and fillGameplayObjects puts one question's text, a photo and its
 * four answers into randomly chosen slots. answer() either moves on through the main animator's
 * "goToNext" state or ends the run, and timerState(), driven from Update, ends the run when the
 * countdown reaches zero. currentQuestionIndex is shared by all of these: it is both the position
 * in the shuffled pool and the score, which countBestScore and fillFinishGameMonit turn into a
 * high score and a currency balance stored in DataStorage. Three paid helps (removing two wrong
 * answers, skipping a question, adding time) spend that balance and drive a separate help-panel
 * animator through paired open, decline, back and continue methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class QuizController : MonoBehaviour
{
    [Header("Instances")]
    public static QuizController Instance;
    /// <summary>
    /// Holds the persistent counters, the high score and the spendable balance. The counter and
    /// balance changes made in this class are each followed by saveData().
    /// </summary>
    public DataStorage data;
    /// <summary>
    /// Supplies mainAnimator, whose bool parameters switch between the menu, gameplay,
    /// next-question, scoreboard and finish states.
    /// </summary>
    public ButtonController buttonContr;
    /// <summary>
    /// Drives the help panels. "fade" plus one of "help5050", "helpNext" or "helpTime", or one of
    /// their "noSubs" variants, selects what is shown.
    /// </summary>
    public Animator helpMonitsAnimator;


    [Header("Variables")]
    public int currentQuestionIndex;
    /// <summary>
    /// Slot 0 to 3 that holds the right answer, chosen anew in fillGameplayObjects. It indexes
    /// answersTexts and buttonsAnimators, so those arrays must list the slots in the same order.
    /// </summary>
    public int correctAnswerIndex;
    /// <summary>
    /// Reward of the last finished run, equal to twice the final score.
    /// </summary>
    public int subsEarned;
    /// <summary>
    /// Slots hidden by the last 50/50 help, set in findTwoWrongAnswers.
    /// </summary>
    public int wrong1;
    public int wrong2;
    /// <summary>
    /// Set true when a 50/50 help is bought and false on any answer.
    /// </summary>
    public bool canShowWrongAnswers;
    /// <summary>
    /// Seconds left for the current question, reset to maxTime whenever a question is drawn.
    /// </summary>
    public float timer;
    /// <summary>
    /// Gates the countdown in timerState. fillGameplayObjects sets it, and answering or running out
    /// of time clears it.
    /// </summary>
    public bool canStartTimer;
    /// <summary>
    /// Multiplier on elapsed frame time: 1 counts real seconds and 0 would freeze the clock.
    /// closeHelpAfterSpendingSubs puts it back to 1.
    /// </summary>
    public float timeScale;
    /// <summary>
    /// Per-question limit in seconds. Start sets it to 16, replacing any inspector value.
    /// </summary>
    public float maxTime;


    [Header("Objects")]
    public Text timerText;
    public Text subsInfoText;
    public Text questionText;
    public Text scoreText;
    public Text bestScoreText;
    public Text newSubsText;
    public Text subsCountText;
    public Image photoImage;


    [Header("Animators")]
    public Animator[] buttonsAnimators = new Animator[4];
    /// <summary>
    /// Faded together by changeCrossPromoIconsAnimation, which skips inactive entries.
    /// </summary>
    public Animator[] crossPromoAnimator = new Animator[4];

    [Header("Sprites")]
    public Sprite wrongAnswerSprite;

    /// <summary>
    /// Answer labels by slot. An empty text marks a free slot while fillGameplayObjects places
    /// answers.
    /// </summary>
    public Text [] answersTexts = new Text[4];

    /// <summary>
    /// Enabled or disabled together to accept or block answer input. Its length also bounds the
    /// slot draws in findTwoWrongAnswers.
    /// </summary>
    public Button[] answersButtons = new Button[4];

    /// <summary>
    /// Each subject's photo array needs at least three sprites, because fillGameplayObjects picks
    /// index 0, 1 or 2 of a question's images.
    /// </summary>
    public Sprite[] reziPhotos = new Sprite[3];
    public Sprite[] krzychuGolonkaPhotos = new Sprite[3];
    public Sprite[] gonciarzPhotos = new Sprite[3];
    public Sprite[] dubielPhotos = new Sprite[3];
    public Sprite[] isamuPhotos = new Sprite[3];
    public Sprite[] blowekPhotos = new Sprite[3];
    public Sprite[] LITTLEMOOONSTER96Photos = new Sprite[3];
    public Sprite[] izakPhotos = new Sprite[3];
    public Sprite[] gimperPhotos = new Sprite[3];
    public Sprite[] MowiacInaczejPhotos = new Sprite[3];
    public Sprite[] boxdelPhotos = new Sprite[3];
    public Sprite[] stuuPhotos = new Sprite[3];
    public Sprite[] rojoPhotos = new Sprite[3];




    [Header("Questions")]
    public Question[] questions = new Question[92];
    /// <summary>
    /// Replaced in Start by a reference to questions, so both fields share one array and a shuffle
    /// reorders both.
    /// </summary>
    public Question[] randomizedQuestions = new Question[92];

    /// <summary>
    /// Per-subject question objects created in Start and then copied into questions. Gameplay reads
    /// only the array, not these fields.
    /// </summary>
    public QuestionRezi questionRezi_01;
    public QuestionRezi questionRezi_02;
    public QuestionRezi questionRezi_03;
    public QuestionRezi questionRezi_04;
    public QuestionRezi questionRezi_05;
    public QuestionRezi questionRezi_06;
    public QuestionRezi questionRezi_07;
    public QuestionRezi questionRezi_08;
    public QuestionRezi questionRezi_09;



    public QuestionKrzychuGolonka questionKrzychuGolonka_01;
    public QuestionKrzychuGolonka questionKrzychuGolonka_02;
    public QuestionKrzychuGolonka questionKrzychuGolonka_03;
    public QuestionKrzychuGolonka questionKrzychuGolonka_04;
    public QuestionKrzychuGolonka questionKrzychuGolonka_05;
    public QuestionKrzychuGolonka questionKrzychuGolonka_06;




    public QuestionGonciarz questionGonciarz_01;
    public QuestionGonciarz questionGonciarz_02;
    public QuestionGonciarz questionGonciarz_03;
    public QuestionGonciarz questionGonciarz_04;
    public QuestionGonciarz questionGonciarz_05;
    public QuestionGonciarz questionGonciarz_06;
    public QuestionGonciarz questionGonciarz_07;




    public QuestionDubiel questionDubiel_01;
    public QuestionDubiel questionDubiel_02;
    public QuestionDubiel questionDubiel_03;
    public QuestionDubiel questionDubiel_04;
    public QuestionDubiel questionDubiel_05;
    public QuestionDubiel questionDubiel_06;




    public QuestionIsamu questionIsamu_01;
    public QuestionIsamu questionIsamu_02;
    public QuestionIsamu questionIsamu_03;
    public QuestionIsamu questionIsamu_04;
    public QuestionIsamu questionIsamu_05;
    public QuestionIsamu questionIsamu_06;
    public QuestionIsamu questionIsamu_07;
    public QuestionIsamu questionIsamu_08;




    public QuestionBlowek questionBlowek_01;
    public QuestionBlowek questionBlowek_02;
    public QuestionBlowek questionBlowek_03;
    public QuestionBlowek questionBlowek_04;
    public QuestionBlowek questionBlowek_05;
    public QuestionBlowek questionBlowek_06;
    public QuestionBlowek questionBlowek_07;




    public QuestionIzak questionIzak_01;
    public QuestionIzak questionIzak_02;
    public QuestionIzak questionIzak_03;
    public QuestionIzak questionIzak_04;
    public QuestionIzak questionIzak_05;
    public QuestionIzak questionIzak_06;
    public QuestionIzak questionIzak_07;
    public QuestionIzak questionIzak_08;




    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_01;
    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_02;
    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_03;
    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_04;
    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_05;
    public QuestionLITTLEMOOONSTER96 questionLITTLEMOOONSTER96_06;




    public QuestionBoxdel questionBoxdel_01;
    public QuestionBoxdel questionBoxdel_02;
    public QuestionBoxdel questionBoxdel_03;
    public QuestionBoxdel questionBoxdel_04;
    public QuestionBoxdel questionBoxdel_05;
    public QuestionBoxdel questionBoxdel_06;
    public QuestionBoxdel questionBoxdel_07;




    public QuestionGimper questionGimper_01;
    public QuestionGimper questionGimper_02;
    public QuestionGimper questionGimper_03;
    public QuestionGimper questionGimper_04;
    public QuestionGimper questionGimper_05;
    public QuestionGimper questionGimper_06;




    public QuestionMowiacInaczej questionMowiacInaczej_01;
    public QuestionMowiacInaczej questionMowiacInaczej_02;
    public QuestionMowiacInaczej questionMowiacInaczej_03;
    public QuestionMowiacInaczej questionMowiacInaczej_04;
    public QuestionMowiacInaczej questionMowiacInaczej_05;
    public QuestionMowiacInaczej questionMowiacInaczej_06;




    public QuestionStuu questionStuu_01;
    public QuestionStuu questionStuu_02;
    public QuestionStuu questionStuu_03;
    public QuestionStuu questionStuu_04;
    public QuestionStuu questionStuu_05;
    public QuestionStuu questionStuu_06;
    public QuestionStuu questionStuu_07;
    public QuestionStuu questionStuu_08;




    public QuestionRojo questionRojo_01;
    public QuestionRojo questionRojo_02;
    public QuestionRojo questionRojo_03;
    public QuestionRojo questionRojo_04;
    public QuestionRojo questionRojo_05;
    public QuestionRojo questionRojo_06;
    public QuestionRojo questionRojo_07;
    public QuestionRojo questionRojo_08;




    /// <summary>
    /// Unity runs Awake before any Start for objects active at scene load, so scripts that read
    /// QuizController.Instance in their Start find it already set.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        
    }

    /// <summary>
    /// Builds the whole pool once per scene load. Every question of a subject shares that subject's
    /// photo array. The region order below fixes each subject's index range in questions, for
    /// example 0 to 8 for the first subject and 84 to 91 for the last.
    /// </summary>
    void Start()
    {
        #region Instantiate Questions
        // Rezi
        questionRezi_01 = new QuestionRezi("Jakie nazwisko nosi Youtuber ze zdjęcia?", "Wierzgoń", new string[] { "Przybyła", "Żecki", "Paciorek"}, reziPhotos);
        questionRezi_02 = new QuestionRezi("W którym roku urodził się Rezi?", "1996r.", new string[] { "1995r.", "1997r.", "1999r." }, reziPhotos);
        questionRezi_03 = new QuestionRezi("Jak na imię ma dziewczyna Reziego?", "Martyna", new string[] { "Monika", "Marta", "Magda" }, reziPhotos);
        questionRezi_04 = new QuestionRezi("Jak ma na imię siostra Remka?", "Wiktoria", new string[] { "Kasia", "Martyna", "Sylwia" }, reziPhotos);
        questionRezi_05 = new QuestionRezi("Skąd pochodzi Youtuber ze zdjęcia?", "Z Rybnika", new string[] { "Z Wrocławia", "Z Sosnowca", "Z Katowic" }, reziPhotos);
        questionRezi_06 = new QuestionRezi("Ile lat młodsza jest siostra Reziego?", "2 lata", new string[] { "3 lata", "Jest starsza", "1 rok" }, reziPhotos);
        questionRezi_07 = new QuestionRezi("Jak nazywa się marka Remka?", "Rezi Style", new string[] { "Rezi Wear", "Rezi Pro", "Nie ma marki" }, reziPhotos);
        questionRezi_08 = new QuestionRezi("Z czego zasłynął Rezi?", "Z Minecrafta", new string[] { "Z GTA", "Z CS 1.6", "Z Vlogów" }, reziPhotos);
        questionRezi_09 = new QuestionRezi("Na jakim motocyklu jeździ Remek? ", "KTM", new string[] { "Yamaha", "Honda", "Kawasaki" }, reziPhotos);

        // KrzychuGolonka
        questionKrzychuGolonka_01 = new QuestionKrzychuGolonka("Jak nazywa się kanał Youtubera ze zdjęcia?", "Trenuj z Krzychem", new string[] { "Freestyle", "PolishFootball", "Krzychu gra!" }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_02 = new QuestionKrzychuGolonka("Jakie nazwisko nosi Youtuber ze zdjęcia?", "Golonka", new string[] { "Kowal", "Wesołek", "Dzielski" }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_03 = new QuestionKrzychuGolonka("Jaką książkę opublikował Youtuber ze zdjęcia?", "Poradnik ", new string[] { "Autobiografię", "Album", "Śpiewnik" }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_04 = new QuestionKrzychuGolonka("W którym roku urodził się Krzychu?", "1990r.", new string[] { "1993r.", "1991r.", "1985r." }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_05 = new QuestionKrzychuGolonka("Gdzie wybił się Krzychu?", "Mam talent", new string[] { "Na YouTube", "Na zawodach", "W Brawo" }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_05 = new QuestionKrzychuGolonka("Ulubionym piłkarzem Youtubera ze zdjęcia jest:", "Ronaldinho", new string[] { "Pele", "Lewandowski", "C.Ronaldo" }, krzychuGolonkaPhotos);
        questionKrzychuGolonka_06 = new QuestionKrzychuGolonka("Jak nazywa się jedna ze słynniejszych serii Krzycha?", "turboKRZYCH", new string[] { "grajKRZYCHU", "extraKRZYCHU", "proKRZYCH" }, krzychuGolonkaPhotos);

        // Gonciarz
        questionGonciarz_01 = new QuestionGonciarz("Jak ma na imię Gonciarz?", "Krzysiek", new string[] { "Marek", "Tomek", "Wojtek" }, gonciarzPhotos);
        questionGonciarz_02 = new QuestionGonciarz("'Wybuchające beczki' to seria filmów...", "Satyrycznych", new string[] { "Poważnych", "Pouczających", "Agresywnych" }, gonciarzPhotos);
        questionGonciarz_03 = new QuestionGonciarz("Jak ma na imię dziewczyna występująca często we vlogach Gonciarza?", "Kasia", new string[] { "Wiola", "Basia", "Sylwia" }, gonciarzPhotos);
        questionGonciarz_04 = new QuestionGonciarz("W jakim kraju mieszka Youtuber ze zdjęcia?", "W Japonii", new string[] { "W Polsce", "W USA", "W Kanadzie" }, gonciarzPhotos);
        questionGonciarz_05 = new QuestionGonciarz("Ulubiona bajka Gonciarza to?", "Muminki", new string[] { "Smerfy", "Tabaluga", "Bolek i Lolek" }, gonciarzPhotos);
        questionGonciarz_06 = new QuestionGonciarz("Jakiej czynności nienawidzi Youtuber ze zdjęcia?", "Kupowanie ubrań", new string[] { "Modlitwa", "Taniec", "Mycie naczyń" }, gonciarzPhotos);
        questionGonciarz_07 = new QuestionGonciarz("Pierwszy film Gonciarza to:", "Poradnik do gry", new string[] { "Recenzja gry", "Vlog o psie", "Wywiad" }, gonciarzPhotos);

        // Dubiel
        questionDubiel_01 = new QuestionDubiel("Jak ma na imię Youtuber ze zdjęcia?", "Marcin", new string[] { "Marek", "Dawid", "Kuba" }, dubielPhotos);
        questionDubiel_02 = new QuestionDubiel("Na kim wybił się Dubiel?", "Na Stuu", new string[] { "Na nikim", "Na Blowku", "Na Rezim" }, dubielPhotos);
        questionDubiel_03 = new QuestionDubiel("W którym roku urodził się Dubiel?", "1996r.", new string[] { "1993r.", "1995r.", "1997r." }, dubielPhotos);
        questionDubiel_04 = new QuestionDubiel("Ile rodzeństwa ma Youtuber ze zdjęcia?", "Trójkę", new string[] { "Dwójke ", "Żadnego", "Czwórkę" }, dubielPhotos);
        questionDubiel_05 = new QuestionDubiel("Od czego zaczynał Youtuber ze zdjęcia?", "Od Aska", new string[] { "Od Instagrama", "Od CS 1.6", "Od Vlogów" }, dubielPhotos);
        questionDubiel_06 = new QuestionDubiel("W jakim mieście mieszka Dubiel?", "Katowice", new string[] { "Warszawa", "Kraków", "Wrocław" }, dubielPhotos);

        // Isamu
        questionIsamu_01 = new QuestionIsamu("Jak ma na imię Youtuber ze zdjęcia?", "Szymon", new string[] { "Paweł", "Krzysiek", "Robert" }, isamuPhotos);
        questionIsamu_02 = new QuestionIsamu("W którym roku urodził się Isamu?", "1989r.", new string[] {"1993r.", "1992r.", "1984r." }, isamuPhotos);
        questionIsamu_03 = new QuestionIsamu("Jakie nazwisko nosi Isamu?", "Kasprzyk", new string[] { "Graw", "Branson", "Wesołowski" }, isamuPhotos);
        questionIsamu_04 = new QuestionIsamu("Jak ma na imię córka Isamu?", "Zuzia", new string[] { "Basia", "Sylwia", "Natalia" }, isamuPhotos);
        questionIsamu_05 = new QuestionIsamu("Ulubiona marka samochodów Isamu to:", "BMW", new string[] { "Audi", "Opel", "Skoda" }, isamuPhotos);
        questionIsamu_06 = new QuestionIsamu("Jaki sport Isamu ćwiczył przez ponad 6 lat?", "Zapasy", new string[] { "Karate", "Pływanie", "MMA" }, isamuPhotos);
        questionIsamu_07 = new QuestionIsamu("Czy Youtuber ze zdjęcia nagrywał kiedyś Minecrafta?", "Tak", new string[] { "Nie", "Brak dowodów", "Nie ma szans" }, isamuPhotos);
        questionIsamu_08 = new QuestionIsamu("Ulubiona forma hazardu Isamu to:", "Poker", new string[] { "Ruletka", "Kości", "Maszyny" }, isamuPhotos);

        // Blowek
        questionBlowek_01 = new QuestionBlowek("Jak nazywa się Youtuber ze zdjęcia?", "Karol Gązwa", new string[] { "Kamil Gil", "Karol Gałązka", "Kamil Gadowski" }, blowekPhotos);
        questionBlowek_02 = new QuestionBlowek("Blowek znany jest z:", "Minecrafta", new string[] { "Pranków", "Recenzji", "Ciekawostek" }, blowekPhotos);
        questionBlowek_03 = new QuestionBlowek("W którym roku urodził się Blowek?", "1996r.", new string[] { "1998r.", "1994r.", "1995r." }, blowekPhotos);
        questionBlowek_04 = new QuestionBlowek("Jak na imię ma dziewczyna Blowka?", "Ola", new string[] { "Kasia", "Jola", "Wiktoria" }, blowekPhotos);
        questionBlowek_05 = new QuestionBlowek("Ilu braci ma Blowek?", "Nie ma", new string[] { "Jednego", "Dwóch ", "Trzech" }, blowekPhotos);
        questionBlowek_06 = new QuestionBlowek("Gdzie mieszka Youtuber ze zdjęcia?", "Warszawa", new string[] { "Kraków", "Poznań", "Gdańsk" }, blowekPhotos);
        questionBlowek_07 = new QuestionBlowek("Jaki jest ulubiony kolor Blowka?", "Pomarańczowy", new string[] { "Czerwony", "Żółty", "Fioletowy" }, blowekPhotos);

        // Izak
        questionIzak_01 = new QuestionIzak("Jak nazywa się Izak?", "Piotr Skowyrski", new string[] { "Piotr Skorski", "Paweł Skowyrski", "Paweł Skorski" }, izakPhotos);
        questionIzak_02 = new QuestionIzak("Z czego znany jest Youtuber ze zdjęcia?", "CS:GO", new string[] { "Minecraft", "GTA", "NFS" }, izakPhotos);
        questionIzak_03 = new QuestionIzak("Jak na imię ma żona Izaka?", "Paulina", new string[] { "Monika", "Magda", "Patrycja" }, izakPhotos);
        questionIzak_04 = new QuestionIzak("Ulubiony klub Youtubera ze zdjęcia to:", "FC Barcelona", new string[] { "Real Madryt", "AC Milan", "FC Porto" }, izakPhotos);
        questionIzak_05 = new QuestionIzak("W którym roku urodził się Izak?", "1987r.", new string[] { "1983r.", "1984r.", "1989r." }, izakPhotos);
        questionIzak_06 = new QuestionIzak("Ile lat Izak nagrywa na YouTube?", "Ponad 10", new string[] { "Mniej niż 6", "Więcej niż 12", "Mniej niż 8" }, izakPhotos);
        questionIzak_07 = new QuestionIzak("Poza grą w CS:GO Izak jest również:", "Komentatorem", new string[] { "Tancerzem", "Kucharzem", "Marketerem" }, izakPhotos);
        questionIzak_08 = new QuestionIzak("Youtuber ze zdjęcia jest kojarzony z marką:", "Sprite", new string[] { "Fanta", "RedBull", "Tiger" }, izakPhotos);

        // LITTLEMOOONSTER96
        questionLITTLEMOOONSTER96_01 = new QuestionLITTLEMOOONSTER96("Jaki nick name nosi Youtuberka ze zdjęcia?", "LittleMooonster96", new string[] { "LittleMonster96", "Ruda96", "RudyMonster" }, LITTLEMOOONSTER96Photos);
        questionLITTLEMOOONSTER96_02 = new QuestionLITTLEMOOONSTER96("Jak ma na imię LittleMooonster96?", "Andżelika", new string[] { "Wiola", "Martyna", "Klaudia" }, LITTLEMOOONSTER96Photos);
        questionLITTLEMOOONSTER96_03 = new QuestionLITTLEMOOONSTER96("W którym roku urodziła się LittleMooonster96?", "1998r.", new string[] { "1999r.", "1997r.", "1995r." }, LITTLEMOOONSTER96Photos);
        questionLITTLEMOOONSTER96_04 = new QuestionLITTLEMOOONSTER96("Jak ma na imię siostra Youtuberki ze zdjęcia?", "Martyna", new string[] { "Marta", "Monika", "Małgosia" }, LITTLEMOOONSTER96Photos);
        questionLITTLEMOOONSTER96_05 = new QuestionLITTLEMOOONSTER96("O kim LittleMooonster96 wydala książkę?", "Justin Bieber", new string[] { "Lady Gaga", "Shakira", "Rihanna" }, LITTLEMOOONSTER96Photos);
        questionLITTLEMOOONSTER96_06 = new QuestionLITTLEMOOONSTER96("Jakiego przedmiotu w szkole nienawidzi LittleMooonster96?", "Fizyki", new string[] { "Niemieckiego", "Polskiego", "Religii" }, LITTLEMOOONSTER96Photos);

        // Boxdel
        questionBoxdel_01 = new QuestionBoxdel("Jak ma na imię Boxdel?", "Michał", new string[] { "Kuba", "Wojtek", "Piotrek" }, boxdelPhotos);
        questionBoxdel_02 = new QuestionBoxdel("Jak ma na imię dziewczyna Boxdela?", "Magda", new string[] { "Justyna", "Łucja", "Julia" }, boxdelPhotos);
        questionBoxdel_03 = new QuestionBoxdel("W którym roku urodził się Boxdel?", "1995r.", new string[] { "1994r.", "1996r.", "1993r." }, boxdelPhotos);
        questionBoxdel_04 = new QuestionBoxdel("Jakie przezwisko nosił Youtuber ze zdjęcia w szkole?", "Kung Fu Panda", new string[] { "Zabijaka", "Bokser", "Boxdel" }, boxdelPhotos);
        questionBoxdel_05 = new QuestionBoxdel("Jak wcześniej nazywał się kanał Boxdela?", "Idelti", new string[] { "Valuable", "Rawto", "Boxer" }, boxdelPhotos);
        questionBoxdel_06 = new QuestionBoxdel("Co na swoim poprzednim kanale nagrywał Boxdel?", "Minecrafta", new string[] { "Rezencje", "Streszczenia", "CS 1.6" }, boxdelPhotos);
        questionBoxdel_07 = new QuestionBoxdel("Gdzie mieszka Youtuber ze zdjęcia?", "Ruda Śląska", new string[] { "Warszawa", "Tarnów", "Wrocław" }, boxdelPhotos);

        // Gimper
        questionGimper_01 = new QuestionGimper("Jak ma na imię Gimper?", "Tomasz", new string[] { "Piotr", "Kamil", "Dawid" }, gimperPhotos);
        questionGimper_02 = new QuestionGimper("W którym roku urodził się Gimper?", "1994r.", new string[] { "1992r.", "1995r.", "1991r." }, gimperPhotos);
        questionGimper_03 = new QuestionGimper("Jak nazywa się grupa na facebooku Gimpera?", "Hajsownicy", new string[] { "Tarczownicy", "ProZiomki", "Gimbusy" }, gimperPhotos);
        questionGimper_04 = new QuestionGimper("Najsłynniejsza drama Gimpera dotyczyła:", "Atora", new string[] { "Ziemniaka", "Reziego", "Isamu" }, gimperPhotos);
        questionGimper_05 = new QuestionGimper("Gimper poza byciem Youtuberem jest również:", "Piosenkarzem", new string[] { "Piłkarzem", "Fryzjerem", "Tancerzem" }, gimperPhotos);
        questionGimper_06 = new QuestionGimper("Jak nazywał się pierwszy kanał Youtubera ze zdjęcia?", "Gimper1994", new string[] { "GimperGames", "GimperSong", "Gimper69" }, gimperPhotos);

        // MowiacInaczej
        questionMowiacInaczej_01 = new QuestionMowiacInaczej("Jak nazywa się prowadząca kanał Mówiąc Inaczej?", "Paulina Mikuła", new string[] { "Patrycja Mniszek", "Klaudia Szostek", "Marta Toma" }, MowiacInaczejPhotos);
        questionMowiacInaczej_02 = new QuestionMowiacInaczej("Czego nie lubi Youtuberka ze zdjęcia?", "Poezji", new string[] { "Piosenek", "Czytać maile", "Śpiewać" }, MowiacInaczejPhotos);
        questionMowiacInaczej_03 = new QuestionMowiacInaczej("Gdzie mieszka Paulina Mikuła?", "Warszawa", new string[] { "Kraków", "Wrocław", "Szczecin" }, MowiacInaczejPhotos);
        questionMowiacInaczej_04 = new QuestionMowiacInaczej("Jaką książkę napisała Youtuberka ze zdjęcia?", "O J. polskim", new string[] { "O sobie", "Tomik wierszy", "Powieść" }, MowiacInaczejPhotos);
        questionMowiacInaczej_05 = new QuestionMowiacInaczej("W którym roku urodził się Paulina MIkuła?", "1988r.", new string[] { "1989r.", "1991r.", "1985r." }, MowiacInaczejPhotos);
        questionMowiacInaczej_06 = new QuestionMowiacInaczej("Kim była by Paulina Mikuła gdyby nie YouTube?", "Dziennikarką", new string[] { "Poetką", "Piosenkarką", "Naukowcem" }, MowiacInaczejPhotos);

        // Stuu
        questionStuu_01 = new QuestionStuu("Jak na imię ma Youtuber ze zdjęcia?", "Stuart", new string[] { "Stuard", "Stefan", "Szczepan" }, stuuPhotos);
        questionStuu_02 = new QuestionStuu("W którym roku urodził się Stuu?", "1992r.", new string[] { "1988r.", "1991r.", "1995r." }, stuuPhotos);
        questionStuu_03 = new QuestionStuu("Jak ma na imię mama Youtubera ze zdjęcia?", "Basia", new string[] { "Krysia", "Gosia", "Jadzia" }, stuuPhotos);
        questionStuu_04 = new QuestionStuu("Z jakiego kraju pochodzi Youtuber ze zdjęcia?", "Z Anglii", new string[] { "Z USA", "Z Niemiec", "Z Polski" }, stuuPhotos);
        questionStuu_05 = new QuestionStuu("Ile lat przebywał za granicą Stuu?", "22 lata", new string[] { "10 lat", "12 lat", "5 lat" }, stuuPhotos);
        questionStuu_06 = new QuestionStuu("Jakie przezwisko nosi Stuu?", "Pingwin", new string[] { "Kaczka", "Szczur", "Zebra" }, stuuPhotos);
        questionStuu_07 = new QuestionStuu("Ile rodzeństwa ma Youtuber ze zdjęcia?", "Trójkę", new string[] { "Nie ma", "Dwójkę", "Tylko brata" }, stuuPhotos);
        questionStuu_08 = new QuestionStuu("Gdzie mieszka Stuu?", "W Katowicach", new string[] { "W Warszawie", "We Wrocławiu", "W Poznaniu" }, stuuPhotos);

        // Rojo
        questionRojo_01 = new QuestionRojo("Jak ma na imię YouTuber ze zdjęcia?", "Patryk", new string[] { "Romek", "Przemek", "Adam" }, rojoPhotos);
        questionRojo_02 = new QuestionRojo("Ile dzieci ma Rojo?", "Jedno", new string[] { "Dwójkę", "Trójkę", "Nie ma" }, rojoPhotos);
        questionRojo_03 = new QuestionRojo("Jak ma na imię dziecko Roja?", "Natalia", new string[] { "Patryk", "Tomek", "Zuzia" }, rojoPhotos);
        questionRojo_04 = new QuestionRojo("Jak nazywa się grupa na facebooku Roja?", "Tarczownicy", new string[] { "Rojsoni", "RojoClub", "Miecznicy" }, rojoPhotos);
        questionRojo_05 = new QuestionRojo("Przyjaciel Roja to?", "Rock", new string[] { "Stuu", "Rezi", "Metal" }, rojoPhotos);
        questionRojo_06 = new QuestionRojo("Jak Rojo nazywa miejsce, w którym nagrywa filmy?", "Krypta", new string[] { "GameStudio", "Azyl", "Oaza" }, rojoPhotos);
        questionRojo_07 = new QuestionRojo("W którym roku urodził się Rojo?", "1984r.", new string[] { "1988r.", "1986r.", "1990r." }, rojoPhotos);
        questionRojo_08 = new QuestionRojo("Jaką nazwę nosił pierwotnie kanał Youtubera ze zdjęcia?", "ROJOV13", new string[] { "ROJSON", "ROJOWNIK", "RojoGames" }, rojoPhotos);


        #endregion

        #region Put Questions To Array

        // Rezi
        questions[0] = questionRezi_01;
        questions[1] = questionRezi_02;
        questions[2] = questionRezi_03;
        questions[3] = questionRezi_04;
        questions[4] = questionRezi_05;
        questions[5] = questionRezi_06;
        questions[6] = questionRezi_07;
        questions[7] = questionRezi_08;
        questions[8] = questionRezi_09;

        // KrzychuGolonka
        questions[9] = questionKrzychuGolonka_01;
        questions[10] = questionKrzychuGolonka_02;
        questions[11] = questionKrzychuGolonka_03;
        questions[12] = questionKrzychuGolonka_04;
        questions[13] = questionKrzychuGolonka_05;
        questions[14] = questionKrzychuGolonka_06;

        //Gonciarz
        questions[15] = questionGonciarz_01;
        questions[16] = questionGonciarz_02;
        questions[17] = questionGonciarz_03;
        questions[18] = questionGonciarz_04;
        questions[19] = questionGonciarz_05;
        questions[20] = questionGonciarz_06;
        questions[21] = questionGonciarz_07;

        // Dubiel
        questions[22] = questionDubiel_01;
        questions[23] = questionDubiel_02;
        questions[24] = questionDubiel_03;
        questions[25] = questionDubiel_04;
        questions[26] = questionDubiel_05;
        questions[27] = questionDubiel_06;

        // Isamu
        questions[28] = questionIsamu_01;
        questions[29] = questionIsamu_02;
        questions[30] = questionIsamu_03;
        questions[31] = questionIsamu_04;
        questions[32] = questionIsamu_05;
        questions[33] = questionIsamu_06;
        questions[34] = questionIsamu_07;
        questions[35] = questionIsamu_08;

        // Blowek
        questions[36] = questionBlowek_01;
        questions[37] = questionBlowek_02;
        questions[38] = questionBlowek_03;
        questions[39] = questionBlowek_04;
        questions[40] = questionBlowek_05;
        questions[41] = questionBlowek_06;
        questions[42] = questionBlowek_07;

        // Izak
        questions[43] = questionIzak_01;
        questions[44] = questionIzak_02;
        questions[45] = questionIzak_03;
        questions[46] = questionIzak_04;
        questions[47] = questionIzak_05;
        questions[48] = questionIzak_06;
        questions[49] = questionIzak_07;
        questions[50] = questionIzak_08;

        // LITTLEMOOONSTER96
        questions[51] = questionLITTLEMOOONSTER96_01;
        questions[52] = questionLITTLEMOOONSTER96_02;
        questions[53] = questionLITTLEMOOONSTER96_03;
        questions[54] = questionLITTLEMOOONSTER96_04;
        questions[55] = questionLITTLEMOOONSTER96_05;
        questions[56] = questionLITTLEMOOONSTER96_06;

        // Boxdel
        questions[57] = questionBoxdel_01;
        questions[58] = questionBoxdel_02;
        questions[59] = questionBoxdel_03;
        questions[60] = questionBoxdel_04;
        questions[61] = questionBoxdel_05;
        questions[62] = questionBoxdel_06;
        questions[63] = questionBoxdel_07;

        // Gimper
        questions[64] = questionGimper_01;
        questions[65] = questionGimper_02;
        questions[66] = questionGimper_03;
        questions[67] = questionGimper_04;
        questions[68] = questionGimper_05;
        questions[69] = questionGimper_06;

        // MowiacInaczej
        questions[70] = questionMowiacInaczej_01;
        questions[71] = questionMowiacInaczej_02;
        questions[72] = questionMowiacInaczej_03;
        questions[73] = questionMowiacInaczej_04;
        questions[74] = questionMowiacInaczej_05;
        questions[75] = questionMowiacInaczej_06;

        // Stuu
        questions[76] = questionStuu_01;
        questions[77] = questionStuu_02;
        questions[78] = questionStuu_03;
        questions[79] = questionStuu_04;
        questions[80] = questionStuu_05;
        questions[81] = questionStuu_06;
        questions[82] = questionStuu_07;
        questions[83] = questionStuu_08;

        // Rojo
        questions[84] = questionRojo_01;
        questions[85] = questionRojo_02;
        questions[86] = questionRojo_03;
        questions[87] = questionRojo_04;
        questions[88] = questionRojo_05;
        questions[89] = questionRojo_06;
        questions[90] = questionRojo_07;
        questions[91] = questionRojo_08;
        #endregion

        // Assigns the reference, not a copy. Later shuffles reorder questions itself, so the
        // subject grouping above exists only until the first game.
        randomizedQuestions = questions;

        
        // Nearly every gameplay method here uses data or buttonContr, so both must be set before a
        // game starts.
        data = DataStorage.Instance;
        buttonContr = ButtonController.Instance;
        // A question gives 16 seconds. addMoreTimeHelp adds 10 to the running timer, not to this
        // limit.
        maxTime = 16;
        timeScale = 1;
    }

    /// <summary>
    /// Each frame only advances the countdown and refreshes its label.
    /// </summary>
    void Update()
    {

        timerState();
    }

    /// <summary>
    /// Handler for the answer buttons; it receives the clicked slot 0 to 3. A right pick raises the
    /// index (the score), records and saves it, and leaves the move to the next question to the
    /// animator. A wrong pick schedules finish one second later, marks the clicked slot, lowers the
    /// index by one unless it is 0, and settles the score and reward at once. Example: after five
    /// right answers the index is 5; a wrong sixth answer makes it 4, so the finish screen shows 4
    /// and 8 earned.
    /// </summary>
    public void answer(int _answerIndex)
    {
        // Any answer ends the 50/50 state for this question.
        canShowWrongAnswers = false;

        // Compares slots, not answer texts.
        if (_answerIndex == correctAnswerIndex)
        {
            currentQuestionIndex++;
            data.rightAnswersCount++;
            data.saveData();
            // continueToNextQuestion runs when the animator leaves "goToNext". It loads the
            // question at this index.
            buttonContr.mainAnimator.SetBool("goToNext", true);
            canStartTimer = false;
        }
        else
        {
            // The one-second delay lets the button animations show before finish sets
            // "finishGame".
            Invoke("finish", 1);
            // The timer stops too, so that a later timeout does not finish the run and pay out again.
            canStartTimer = false;
            buttonsAnimators[_answerIndex].SetBool("wrong", true);
            data.wrongAnswersCount++;
            data.saveData();
            // Keeps the score at 0 when the first question is missed, instead of going to -1.
            if (currentQuestionIndex > 0)
            {
                currentQuestionIndex--;
            }

            // countBestScore must run first so that fillFinishGameMonit prints the updated
            // data.highscore.
            countBestScore();
            fillFinishGameMonit();
        }

        // Runs for both outcomes. Input stays blocked until the next fillGameplayObjects, and the
        // right slot is highlighted even after a wrong pick.
        changeButtonsState(false);
        showRightAnswer();
    }

    /// <summary>
    /// Invoked by name after a wrong answer, so renaming this method breaks that Invoke string.
    /// </summary>
    public void finish()
    {
        buttonContr.mainAnimator.SetBool("finishGame", true);
    }

    /// <summary>
    /// Stores the index as the high score only when it is strictly greater. Example: with a
    /// highscore of 7, an index of 7 keeps 7 and saves nothing, while an index of 8 stores 8 and
    /// saves.
    /// </summary>
    public void countBestScore()
    {
        if(currentQuestionIndex > data.highscore)
        {
            data.highscore = currentQuestionIndex;
            data.saveData();
        }
    }

    /// <summary>
    /// Fills the finish panel and pays two units per point, both into the lifetime total and into
    /// the spendable balance the helps draw from. Example: an index of 6 gives subsEarned 12, which
    /// is added to both counters. It is called from the wrong-answer path and from the timeout
    /// path.
    /// </summary>
    public void fillFinishGameMonit()
    {
        scoreText.text = currentQuestionIndex.ToString() + " poprawnych odpowiedzi!";
        bestScoreText.text = "Najlepszy wynik: " + data.highscore.ToString();
        subsEarned = currentQuestionIndex * 2;

        // subscriptionsEarned is the balance the three helps deduct from. In this class
        // totalSubsCount only ever grows, here.
        data.totalSubsCount += subsEarned;
        data.subscriptionsEarned += subsEarned;
        data.saveData();

        newSubsText.text = "Pozyskałeś " + subsEarned.ToString() + " nowych widzów";
        subsCountText.text = subsEarned.ToString();
    }

    /// <summary>
    /// Sets "correct" on the right slot's animator. It stays set until changeAnimationsOfButtons
    /// clears it.
    /// </summary>
    private void showRightAnswer()
    {
        buttonsAnimators[correctAnswerIndex].SetBool("correct", true);
    }

    /// <summary>
    /// Walks every position and swaps it with a position drawn anywhere in the array, possibly
    /// itself. Integer Random.Range excludes the upper bound, so randomIndex runs from 0 to
    /// Length-1. Because randomizedQuestions and questions are one array, each shuffle starts from
    /// the previous run's order.
    /// </summary>
    private void randomizeQuestionsArray()
    {
        for (int i = 0; i < randomizedQuestions.Length; i++)
        {
            Question temp;
            int randomIndex = UnityEngine.Random.Range(0, randomizedQuestions.Length);
            temp = randomizedQuestions[i];
       
            randomizedQuestions[i] = randomizedQuestions[randomIndex];
            randomizedQuestions[randomIndex] = temp; 
            
        }
    }

   
    /// <summary>
    /// Entry point from the menu. It switches the main animator to gameplay, fades the cross-promo
    /// icons and clears the slot highlights. It resets the index before shuffling so the run begins
    /// at position 0 of the new order, and fillGameplayObjects starts the timer.
    /// </summary>
    public void startNewGame()
    {
        buttonContr.mainAnimator.SetBool("finishGame", false);
        buttonContr.mainAnimator.SetBool("startGame", true);
        buttonContr.mainAnimator.SetBool("goToMenu", false);
        changeCrossPromoIconsAnimation(true);
        changeAnimationsOfButtons();
        currentQuestionIndex = 0;
        randomizeQuestionsArray();
        fillGameplayObjects();
    }

    /// <summary>
    /// Runs one second after playOnceAgain sets "playAgain". It clears that flag and "finishGame",
    /// then restarts the run as startNewGame does, without touching the menu or the cross-promo
    /// icons.
    /// </summary>
    public void playGameOnceAgain()
    {
        buttonContr.mainAnimator.SetBool("finishGame", false);
        buttonContr.mainAnimator.SetBool("playAgain", false);
        timer = maxTime;
        canStartTimer = true;
        changeAnimationsOfButtons();

        currentQuestionIndex = 0;
        randomizeQuestionsArray();
        fillGameplayObjects();
    }

    /// <summary>
    /// Only icons whose GameObject is active in the hierarchy receive the "fade" value; inactive
    /// ones keep their animator state.
    /// </summary>
    public void changeCrossPromoIconsAnimation(bool _state)
    {
        for(int i = 0; i<crossPromoAnimator.Length; i++)
        {
            if (crossPromoAnimator[i].gameObject.activeInHierarchy)
            {
                crossPromoAnimator[i].SetBool("fade", _state);
            }        
        }
        
    }

    /// <summary>
    /// Draws the question at currentQuestionIndex into the UI and restarts the clock and input. The
    /// right answer takes a random slot. Each other answer then retries random slots until it finds
    /// one whose text is still empty, which is why clearAnswersTexts must run first. With four
    /// slots and three other answers, all four slots end up filled. A question with more than three
    /// other answers would find no free slot, and its retry loop would not end.
    /// </summary>
    private void fillGameplayObjects()
    {
       
        timer = maxTime;
        canStartTimer = true;
        // Refreshes the balance shown during play, including any spend from a help just bought.
        subsInfoText.text = data.subscriptionsEarned.ToString();
        changeButtonsState(true);
        // Shows again any slots that a 50/50 help hid on the previous question.
        enableGameplayButtons();
        clearAnswersTexts();

        // Range(0, 3) yields 0, 1 or 2, so one of the subject's three photos is chosen.
        int randomImageID = UnityEngine.Random.Range(0, 3);
        photoImage.sprite = randomizedQuestions[currentQuestionIndex].questionImages[randomImageID];

        questionText.text = randomizedQuestions[currentQuestionIndex].question;
        // Range(0, answersTexts.Length) yields 0 to 3 for the four labels.
        int randomAnswer = UnityEngine.Random.Range(0, answersTexts.Length);
        correctAnswerIndex = randomAnswer;
        answersTexts[randomAnswer].text = randomizedQuestions[currentQuestionIndex].goodAnswer;
        for(int i=0; i < randomizedQuestions[currentQuestionIndex].badAnswers.Length; i++)
        {
            int randomBadAnswerID;
            do
            {

                randomBadAnswerID = UnityEngine.Random.Range(0, answersTexts.Length);
            }
            while (answersTexts[randomBadAnswerID].text != string.Empty);

            answersTexts[randomBadAnswerID].text = randomizedQuestions[currentQuestionIndex].badAnswers[i];
        }
    }

    /// <summary>
    /// An empty text marks each slot as free for the placement loop in fillGameplayObjects.
    /// </summary>
    private void clearAnswersTexts()
    {
        foreach ( Text answer in answersTexts)
        {
            answer.text = string.Empty;
        }
    }

    /// <summary>
    /// Called after the "goToNext" animation. It draws the question at the index that answer()
    /// already raised. The button highlight flags are cleared after the new question is drawn.
    /// </summary>
    public void continueToNextQuestion()
    {
        buttonContr.mainAnimator.SetBool("goToNext", false);
        fillGameplayObjects();
        changeAnimationsOfButtons(); 
    }

    /// <summary>
    /// Clears both highlight flags on every slot. It is called when a run starts and right after
    /// each new question is drawn.
    /// </summary>
    public void changeAnimationsOfButtons()
    {
        foreach (Animator buttonsAnimator in buttonsAnimators)
        {
            buttonsAnimator.SetBool("wrong", false);
            buttonsAnimator.SetBool("correct", false);
        }
    }

    /// <summary>
    /// Opens or closes the 50/50 offer; "fade" is set true either way. declineFifthyFifthyHelp or
    /// backToHelpFromNoSubsFifthyFifthy later clear it.
    /// </summary>
    public void fifthyFifthyHelp(bool _state)
    {
        helpMonitsAnimator.SetBool("fade", true);
        helpMonitsAnimator.SetBool("help5050", _state);
    }

    /// <summary>
    /// Closes the not-enough-balance panel together with the offer and clears "fade", returning the
    /// help animator to idle.
    /// </summary>
    public void backToHelpFromNoSubsFifthyFifthy()
    {
        helpMonitsAnimator.SetBool("noSubs5050", false);
        helpMonitsAnimator.SetBool("help5050", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    public void declineFifthyFifthyHelp()
    {
        helpMonitsAnimator.SetBool("help5050", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    /// <summary>
    /// Costs 20 from the balance. With enough balance it saves the new balance, hides two wrong
    /// slots, closes the panel, and one second later clears "useHelp" and restores the clock rate.
    /// With less, for example 18, it only shows the "noSubs5050" panel and spends nothing.
    /// </summary>
    public void continueToFifthyFifthyFromHelp()
    {
        if (data.subscriptionsEarned >= 20)
        {
            data.subscriptionsEarned -= 20;
            data.saveData();
            findTwoWrongAnswers();
            canShowWrongAnswers = true;
            Invoke("closeHelpAfterSpendingSubs", 1);
            helpMonitsAnimator.SetBool("help5050", false);
            helpMonitsAnimator.SetBool("fade", false);
        }
        else
        {
            helpMonitsAnimator.SetBool("noSubs5050", true);
        }
      
    }

    /// <summary>
    /// Picks two distinct slots that do not hold the right answer. Slots are compared by label text
    /// against goodAnswer. Each try draws both slots independently from 0 to 3 and is accepted only
    /// when both miss the right slot and differ, which is 3 × 2 = 6 of the 16 equally likely pairs.
    /// The outer loop repeats this twice, and the last accepted pair is used.
    /// </summary>
    private void findTwoWrongAnswers()
    {
        int rand1 = 0;
        int rand2 = 0;

        for(int i=0; i<2; i++)
        {
            do
            {
                rand1 = UnityEngine.Random.Range(0, answersButtons.Length);
                rand2 = UnityEngine.Random.Range(0, answersButtons.Length);
            }
            while (answersTexts[rand1].text == randomizedQuestions[currentQuestionIndex].goodAnswer || answersTexts[rand2].text == randomizedQuestions[currentQuestionIndex].goodAnswer || rand1 == rand2);

        }
        setWrongAnswersImages(rand1, rand2);
        wrong1 = rand1;
        wrong2 = rand2;
    }

    /// <summary>
    /// Turns off the Image component on the two slots' GameObjects. enableGameplayButtons turns it
    /// back on when the next question is drawn.
    /// </summary>
    private void setWrongAnswersImages(int _rand1, int _rand2)
    {

        buttonsAnimators[_rand1].gameObject.GetComponent<Image>().enabled = false;
        buttonsAnimators[_rand2].gameObject.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Re-enables the Image on every slot object.
    /// </summary>
    private void enableGameplayButtons()
    {
        foreach ( Animator buttonAn in buttonsAnimators)
        {
            buttonAn.gameObject.GetComponent<Image>().enabled = true;
        }
    }

    /// <summary>
    /// Opens or closes the skip offer; "fade" is set true either way.
    /// </summary>
    public void nextQuestionHelp(bool _state)
    {
        helpMonitsAnimator.SetBool("fade", true);
        helpMonitsAnimator.SetBool("helpNext", _state);
    }

    /// <summary>
    /// Closes the not-enough-balance panel and the skip offer together.
    /// </summary>
    public void backToHelpFromNoSubsNextQuestion()
    {
        helpMonitsAnimator.SetBool("noSubsNext", false);
        helpMonitsAnimator.SetBool("helpNext", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    public void declineNextQuestionHelp()
    {
        helpMonitsAnimator.SetBool("helpNext", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    /// <summary>
    /// Costs 30. On success it raises currentQuestionIndex and draws that question at once with a
    /// fresh full timer, so the skipped question counts toward the score. With less than 30 it only
    /// shows "noSubsNext".
    /// </summary>
    public void continueToNextQuestionFromHelp()
    {
        if(data.subscriptionsEarned >= 30)
        {
            currentQuestionIndex++;
            data.subscriptionsEarned -= 30;
            data.saveData();
            fillGameplayObjects();
            Invoke("closeHelpAfterSpendingSubs", 1);
            helpMonitsAnimator.SetBool("helpNext", false);
            helpMonitsAnimator.SetBool("fade", false);
        }
        else
        {
            helpMonitsAnimator.SetBool("noSubsNext", true);
        }
      
    }

    /// <summary>
    /// Opens or closes the extra-time offer; "fade" is set true either way.
    /// </summary>
    public void moreTimeHelp(bool _state)
    {
        helpMonitsAnimator.SetBool("fade", true);
        helpMonitsAnimator.SetBool("helpTime", _state);
    }

    /// <summary>
    /// Costs 10 and adds 10 seconds to the running timer, so 4.3 seconds left becomes 14.3. The
    /// balance label is updated here because no new question is drawn. With less than 10 it only
    /// shows "noSubsTime".
    /// </summary>
    public void addMoreTimeHelp()
    {
        if (data.subscriptionsEarned >= 10)
        {
            timer += 10;
            data.subscriptionsEarned -= 10;
            data.saveData();
            subsInfoText.text = data.subscriptionsEarned.ToString();
            Invoke("closeHelpAfterSpendingSubs", 1);
            helpMonitsAnimator.SetBool("helpTime", false);
            helpMonitsAnimator.SetBool("fade", false);
        }
        else
        {
            helpMonitsAnimator.SetBool("noSubsTime", true);
        }
    }

    /// <summary>
    /// Closes the not-enough-balance panel and the extra-time offer together.
    /// </summary>
    public void backToHelpFromNoSubsTime()
    {
        helpMonitsAnimator.SetBool("noSubsTime", false);
        helpMonitsAnimator.SetBool("helpTime", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    public void declineMoreTimeHelp()
    {
        helpMonitsAnimator.SetBool("helpTime", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    /// <summary>
    /// Clears every help flag so that no help panel stays open over the finish screen after a
    /// timeout.
    /// </summary>
    private void closeAllHelpMonits()
    {
        helpMonitsAnimator.SetBool("noSubsTime", false);
        helpMonitsAnimator.SetBool("helpTime", false);
        helpMonitsAnimator.SetBool("helpNext", false);
        helpMonitsAnimator.SetBool("noSubsNext", false);
        helpMonitsAnimator.SetBool("help5050", false);
        helpMonitsAnimator.SetBool("noSubs5050", false);
        helpMonitsAnimator.SetBool("fade", false);
    }

    /// <summary>
    /// Counts down only while canStartTimer is set. When the timer reaches zero it runs the same
    /// scoring as a wrong answer but without lowering the index, and it also closes the help panels
    /// and clears "useHelp". Example: a timeout after three right answers gives a score of 3 and a
    /// reward of 6.
    /// </summary>
    private void timerState()
    {
        if (canStartTimer)
        {
            // Time.deltaTime is the last frame's duration, so at 60 frames per second and
            // timeScale 1 about 0.0167 seconds are removed per frame.
            timer -= Time.deltaTime * timeScale;

            if (timer <= 0)
            {
                changeButtonsState(false);
                // Clamps the overshoot from the last frame so the label reads "00:00".
                timer = 0;
                closeAllHelpMonits();
                countBestScore();
                fillFinishGameMonit();
                canStartTimer = false;
                buttonContr.mainAnimator.SetBool("finishGame", true);
                buttonContr.mainAnimator.SetBool("useHelp", false);
            }
        }
          

        // The cast truncates, so 9.7 shows "00:09" and 15.2 shows "00:15". The label is rewritten
        // every frame, even while the clock is stopped. A timer of 100 or more after repeated time
        // helps shows three digits.
        int seconds = (int) timer;

        if (seconds<10)
        {
            timerText.text = "00:0" + seconds.ToString();
        }
        else
        {
            timerText.text = "00:" + seconds.ToString();
        }
        
    }

    /// <summary>
    /// Toggles only the Button components; the images and animators are left as they are.
    /// </summary>
    private void changeButtonsState(bool _buttonState)
    {
        foreach(Button button in answersButtons)
        {
            button.enabled = _buttonState;
        }
    }

    /// <summary>
    /// Invoked by name one second after a help is bought. It resets the main animator's help state,
    /// sets the clock rate back to 1 and clears the DataStorage help flag.
    /// </summary>
    private void closeHelpAfterSpendingSubs()
    {
        buttonContr.mainAnimator.SetBool("useHelp", false);
        Instance.timeScale = 1;
        data.isUsingHelp = false;
    }

    /// <summary>
    /// Returns to the menu from gameplay, the finish screen or the scoreboard, and hides the ad
    /// banner through AdController.
    /// </summary>
    public void goBackToMenu()
    {
        buttonContr.mainAnimator.SetBool("openScoreboard", false);
        buttonContr.mainAnimator.SetBool("startGame", false);
        buttonContr.mainAnimator.SetBool("finishGame", false);
        buttonContr.mainAnimator.SetBool("goToMenu", true);
        AdController.Instance.hideBanner();
    }

    /// <summary>
    /// Sets "playAgain" for the transition and calls playGameOnceAgain by name one second later.
    /// </summary>
    public void playOnceAgain()
    {
        buttonContr.mainAnimator.SetBool("playAgain", true);
        Invoke("playGameOnceAgain", 1);
    }
}
