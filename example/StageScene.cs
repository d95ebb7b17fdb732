/*
 * Builds one stage in code and fills in the inspector fields an editor would set; private
 * serialized fields go through Engine.Set. Objects made with Add are collected in a list. At the
 * end Engine.Load wakes them in the order they were added, and one Engine.Step runs Start and a
 * first Update. Objects made only with New or Character stay out of the scene and act as prefabs
 * for Instantiate.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The scene's part: one stage scene's objects, their inspector data and their prefabs.
public class StageScene
{
    public GameManager gameManager;
    public StatusPage statusPage;
    public StagePage stagePage;
    public ContinuePopup continuePopup;
    public GameOverPopup gameOverPopup;
    public GamePad gamePad;
    public Genji genji;
    public Drone dronePrefab;
    public Enemy bossPrefab;
    public HealPack healPackPrefab;
    public EnemySpawner spawnerPrefab;
    public HealPackGenerator healPackGeneratorPrefab;
    public Sprite[] tierIcons = { new Sprite(), new Sprite() };
    readonly List<GameObject> objects = new List<GameObject>();

    public StageScene()
    {
        Add<FileManager>().savingCycle = 1;
        // This comes before any character because BaseCharacterController.Awake reads
        // AudioManager.GetInstance(), which this object's Awake sets. The AudioSource must exist
        // before that Awake, which fetches it.
        Add<AudioManager>().gameObject.AddComponent<AudioSource>();

        dronePrefab = Character<Drone>();
        bossPrefab = Character<Enemy>();
        bossPrefab.minApproachDistance = 1;
        bossPrefab.attackDistance = 2;
        foreach (Enemy enemy in new[] { dronePrefab, bossPrefab })
        {
            enemy.sight = 10;
            enemy.safetyDistance = 6;
            enemy.attackDelay = 1;
            enemy.explosionSounds = new[] { new AudioClip() };
        }
        EnemyDB enemyDB = Add<EnemyDB>();
        // Engine.Set writes a field by name, including a private one. It throws unless the field
        // is public or [SerializeField] and of a serializable type.
        Engine.Set(enemyDB, "tierDeltas", new[] { new TierDelta { hp = 0.5f, speed = 0.5f, damage = 0.5f, generate = 0.5f }, new TierDelta { hp = 1, speed = 1, damage = 1, generate = 1 } });
        Engine.Set(enemyDB, "dictionary", Fill(new EnemyDBDictionary(), (EnemyType.Drone, new EnemyDBData { prefab = dronePrefab, hp = 20, damage = 10, speed = 4 }),
            (EnemyType.Boss, new EnemyDBData { prefab = bossPrefab, hp = 100, damage = 20, speed = 2 })));
        Engine.Set(Add<TierDB>(), "dictionary", Fill(new TierDBDictionary(), ("Bronze", new TierDBData { icon = tierIcons[0], easyPlatformCount = 4, platformCount = 10 }),
            ("Silver", new TierDBData { icon = tierIcons[1], easyPlatformCount = 2, platformCount = 15, poisonTick = 1, coin = 0.8f })));
        Engine.Set(Add<QuestDB>(), "dictionary", Fill(new QuestDBDictionary(), ("FirstClear", "Reach tier 2")));
        // This is a prefab: it is made with New, so it is never woken. FindObjectsOfType sees only
        // the copies made by Instantiate.
        healPackPrefab = New<HealPack>();
        healPackPrefab.degree = 30;
        healPackPrefab.acquiringSound = new AudioClip();
        Engine.Set(Add<ObjectDB>(), "dictionary", Fill(new ObjectDBDictionary(), (ObjectType.HealPack, healPackPrefab.gameObject)));
        healPackGeneratorPrefab = New<HealPackGenerator>();
        healPackGeneratorPrefab.defaultGenerateRatio = 1;
        spawnerPrefab = New<EnemySpawner>();
        spawnerPrefab.gameObject.AddComponent<SpriteRenderer>();
        Engine.Set(spawnerPrefab, "toSpawns", Fill(new EnemySpawnDictionary(), (EnemyType.Drone, true)));

        stagePage = Add<StagePage>();
        stagePage.maxResurrectionCount = 2;
        stagePage.lifePrice = 100;
        // The page and the popup reference each other. Both buttons call StagePage.Resurrection:
        // the video button passes false, and the coin button passes true, which charges lifePrice.
        stagePage.continuePopup = continuePopup = Add<ContinuePopup>();
        continuePopup.stagePage = stagePage;
        continuePopup.btn_video = New<Button>();
        continuePopup.btn_video.onClick.AddListener(() => stagePage.Resurrection(false));
        continuePopup.btn_coin = New<Button>();
        continuePopup.btn_coin.onClick.AddListener(() => stagePage.Resurrection(true));
        continuePopup.txt_lifePrice = New<Text>();
        continuePopup.txt_resurrectionCount = New<TransText>();
        // A template for TransText.UpdateText, which replaces {cur} and {max} with the values of
        // getters registered under those keys.
        continuePopup.txt_resurrectionCount.text = "{cur}/{max}";
        stagePage.gameOverPopup = gameOverPopup = Add<GameOverPopup>();
        gameOverPopup.stagePage = stagePage;
        gameOverPopup.img_tear = New<Image>();
        gameOverPopup.img_bestTear = New<Image>();
        // These are deactivated before Load, so Load does not wake them; their Awake and OnEnable
        // first run when Float activates them.
        continuePopup.gameObject.SetActive(false);
        gameOverPopup.gameObject.SetActive(false);
        gameManager = Add<GameManager>();
        gameManager.stagePage = stagePage;
        gameManager.statusPage = statusPage = Add<StatusPage>();

        genji = Character<Genji>();
        // Made with Character for its components, then added to the list by hand so that, unlike
        // the enemy prefabs, it is loaded and woken.
        objects.Add(genji.gameObject);
        genji.gameObject.tag = "Hero";
        genji.defaultMaxHp = 100;
        genji.defaultDamage = 10;
        genji.defaultSpeed = 3;
        genji.jumpPower = 5;
        genji.ultimateCount = 1;
        // This must be set before Load, because Hero.Awake subscribes its movement and skill
        // handlers to this pad's events.
        genji.gamePad = gamePad = Add<GamePad>();
        genji.bodySpriteRenderer = genji.gameObject.AddComponent<SpriteRenderer>();
        genji.bodyAnimator = genji.GetComponent<Animator>();
        Skill_Shuriken shuriken = genji.gameObject.AddComponent<Skill_Shuriken>();
        shuriken.prefab = New<Shuriken>();
        shuriken.prefab.gameObject.AddComponent<Rigidbody2D>();
        shuriken.speed = 10;
        // Engine.Set looks the name up on Genji and its base classes, so each string must match a
        // declared field name exactly as it stands.
        Engine.Set(genji, "shuriken", shuriken);
        Skill_SwiftStrike swiftStrike = genji.gameObject.AddComponent<Skill_SwiftStrike>();
        swiftStrike.distance = 4;
        Engine.Set(genji, "swiftStrike", swiftStrike);
        Skill_DragonSword dragonSword = genji.gameObject.AddComponent<Skill_DragonSword>();
        dragonSword.duration = 3;
        dragonSword.range = 4;
        Engine.Set(genji, "draonSword", dragonSword);
        Engine.Set(Add<HeroDB>(), "dictionary", Fill(new HeroDBDictionary(), ("Genji", new HeroDBData { prefab = genji, defaultHp = 100, defaultDamage = 10 })));

        // Awake and OnEnable run in list order. Then one Step gives every woken behaviour Start
        // and Update before GameStart is called.
        Engine.Load(objects.ToArray());
        Engine.Step();
    }

    /// <summary>
    /// Each call makes a new GameObject that holds a Transform and one T, outside any scene.
    /// </summary>
    public static T New<T>() where T : Component, new()
        => new GameObject().AddComponent<T>();
    T Add<T>() where T : Component, new()
    {
        T component = New<T>();
        objects.Add(component.gameObject);
        return component;
    }
    /// <summary>
    /// Adds the components that BaseCharacterController.Awake fetches, plus a HitEffector with an
    /// inactive explosion object. All of them are in place before Awake, which runs only on Load or
    /// Instantiate.
    /// </summary>
    static T Character<T>() where T : BaseCharacterController, new()
    {
        T character = New<T>();
        character.gameObject.AddComponent<Rigidbody2D>();
        character.gameObject.AddComponent<Animator>();
        character.gameObject.AddComponent<Collider2D>();
        character.gameObject.AddComponent<HitEffector>().explosion = new GameObject();
        character.GetComponent<HitEffector>().explosion.SetActive(false);
        return character;
    }
    /// <summary>
    /// A repeated key is appended again, and the key indexer then finds only its first value.
    /// </summary>
    public static D Fill<D, K, V>(D dictionary, params (K, V)[] entries) where D : SerializableDictionary<K, V>
    {
        foreach ((K key, V value) in entries)
        {
            dictionary.Keys.Add(key);
            dictionary.Values.Add(value);
        }
        return dictionary;
    }
}
