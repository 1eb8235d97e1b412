/*
 * Runs a one- or two-player top-down tank game on the XNA framework. Update drives a state machine
 * held as a string (start screen, tutorial video, gameplay, pause, statistics and win credits),
 * and Draw paints whichever screen that string names. During gameplay Update reads the two
 * controlling gamepads and moves the player tanks. It then calls a fixed sequence of spawn and
 * update helpers, each of which walks one object list, and Draw reads the same lists back to paint
 * the world under camera.Transform with a screen-space HUD on top. Helpers queue removals into
 * delete lists, sometimes into another helper's list, so the order of the helper calls matters.
 * All timing is counted in Update calls rather than read from gameTime, and with bloom on each
 * frame is drawn off-screen and then combined with an effect-processed copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
#region XNA Library
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace BattleTanks
{
    /// <summary>
    /// Keeps every piece of game state in fields, so the helpers below read and write the same
    /// players, generators, timers and lists directly. The only value passed between methods is the
    /// count handed to newTank and the player number handed to newMessage.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Pad states from the previous Update for the two controlling pads. Comparing the current
        /// state against them turns a held Start, Back or A button into one press. Every state
        /// block that reads them stores the current state back at the end of its branch.
        /// </summary>
        GamePadState lastPadState1;
        GamePadState lastPadState2;
        Camera2D camera;
        VideoPlayer videoPlayer;
        VideoPlayer videoPlayer2;
        /// <summary>
        /// Read in LoadContent and in Draw. When it is true, LoadContent creates the render
        /// targets, their depth buffers and the effect, and Draw routes every frame through the
        /// bloom pass. Turning it on only after LoadContent has run would leave those objects null
        /// when Draw uses them.
        /// </summary>
        bool bloom = true;
        Video introVideo;
        Video instructionVideo;
        Random randomizer = new Random();
        Effect bloomatic;
        DepthStencilBuffer rTargDepth;
        DepthStencilBuffer bloomDepth;
        RenderTarget2D rTarg, bloomTarg;
        /// <summary>
        /// Colour of the full-screen fade sprite that Draw lays over everything last. State changes
        /// set its alpha to 255 and Update lowers it by 5 per call, so each new screen fades in
        /// from white over about 50 frames.
        /// </summary>
        Color curtainColor = new Color (255, 255, 255, 255);
        double alphaFrame;
        bool Additive, HiRange;
        bool GamePaused = false;
        /// <summary>
        /// Y position of the first credits line on the win screen. Update scrolls it up by 0.5 per
        /// frame from 750 until it passes -700, then puts it back to 750 so the next win starts
        /// from the bottom again.
        /// </summary>
        float textHeight = 750;
        int screenWidth = 1280;
        int screenHeight = 720;
        /// <summary>
        /// Current screen: Startscreen, Instructions, Gameplay, Paused, Statistics or Wingame.
        /// Update and Draw compare these exact strings, so a value spelled any other way matches no
        /// branch and only the fade curtain would be drawn.
        /// </summary>
        string GameState = "Startscreen";
        /// <summary>
        /// How many pads have joined with Start on the start screen: 0, 1 or 2. Leaving a game
        /// resets it to 0, so players must join again for the next game.
        /// </summary>
        int playersSelected = 0;
        /// <summary>
        /// Number of players in the current game, fixed when A is pressed on the start screen. It
        /// selects the camera mode, player one's movement bounds and the layouts of the HUD and
        /// statistics screen.
        /// </summary>
        int players = 2;
        /// <summary>
        /// Shared team score. Each enemy tank killed adds the current scoreMultiplier, and each
        /// fighter killed adds twice that value.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Pad indices chosen on the start screen. Both start as PlayerIndex.One, the enum's
        /// default value. In a one-player game ControllingPlayer2 can be left on the same pad as
        /// ControllingPlayer1, so a read of pad two may then see pad one.
        /// </summary>
        PlayerIndex ControllingPlayer1;
        PlayerIndex ControllingPlayer2;
        /// <summary>
        /// Kill streak counter, raised by one for each enemy tank or fighter destroyed. It goes
        /// back to 0 whenever an enemy bullet or an enemy mine hits a player. Example: three tank
        /// kills in a row add 1 + 2 + 3 = 6 to score.
        /// </summary>
        int scoreMultiplier = 0;
        /// <summary>
        /// Number of living generators, 0 to 5, recomputed every gameplay frame. The HUD draws it
        /// as a bar 60 pixels long per generator.
        /// </summary>
        int powerGeneration = 5;
        /// <summary>
        /// Game clock, advanced by one tick of remainingSplitSeconds per Update. At the default
        /// fixed step of 60 updates per second the 30 minutes pass in real time, and reaching 0:00
        /// wins the game.
        /// </summary>
        int remainingMinutes = 30;
        int remainingSeconds = 0;
        int remainingSplitSeconds = 0;
        /// <summary>
        /// Inverse spawn odds. newTank spawns with a chance of about 1 in enemySpawnRate per frame,
        /// and newFighters with about a third of that chance. The rate drops by one every
        /// enemySpawnThreshold + 1 = 301 frames. A 30-minute game lasts 108000 frames, so the rate
        /// falls by about 358, from 900 to roughly 542.
        /// </summary>
        int enemySpawnRate = 900;
        int enemySpawnTimer = 0;
        int enemySpawnThreshold = 300;
        /// <summary>
        /// Index into TEXradar for the animated radar sweep. It cycles from 1 to 107, which are
        /// exactly the indices LoadContent fills.
        /// </summary>
        int radarFrame = 1;
        /// <summary>
        /// Rumble for each pad. D is the number of frames left, and L and R are the left and right
        /// motor strengths in percent. Gameplay Update decrements D every frame and applies L/100
        /// and R/100 while D is still positive.
        /// </summary>
        int vibrationD1, vibrationL1, vibrationR1;
        int vibrationD2, vibrationL2, vibrationR2;
        /// <summary>
        /// Each is 1 for a living generator and 0 for a dead one; their sum becomes
        /// powerGeneration.
        /// </summary>
        int power1, power2, power3, power4, power5;
        /// <summary>
        /// Distance travelled since the last track mark, built up by adding the tank's speed each
        /// frame. A mark is laid when the total reaches trackThreshold.
        /// </summary>
        float trackTimer1 = 0;
        float trackTimer2 = 0;
        int trackThreshold = 3;
        /// <summary>
        /// Written only in two-player mode: the midpoint between the two tanks and the distance
        /// between them.
        /// </summary>
        Vector2 screenPos;
        float screenZoom;
        /// <summary>
        /// Alpha of the radar blips. It rises by 2 every gameplay frame and, being a byte, wraps
        /// from 254 back to 0. The blips therefore fade in over 128 frames, vanish, and fade in
        /// again.
        /// </summary>
        byte radarAlpha = 0;
        /// <summary>
        /// Tint of the menu prompts. Its R, G and B bytes are raised every frame and wrap past 255,
        /// so starting from white (255 + 2 gives 1) the text drops to near black and then ramps
        /// back up.
        /// </summary>
        Color startColor = Color.White;
        SpriteFont spriteFont1, spriteFont2;
        Song themeSong;
        SoundEffect FXcannon, FXexplosion, FXvoxPowerUp, FXpowerUp, FXpowerDown, FXmissileLaunch, FXbeep, FXmine, FXflyBy;
        SoundEffect SPEECHincoming, SPEECHenemyEast, SPEECHenemyNorth, SPEECHenemySouth, SPEECHenemyWest, SPEECHrepairComplete, SPEECHrepairSequence;
        /// <summary>
        /// Pop-up word textures. A text Message of type n draws TEXmessage[n - 1], so only indices
        /// 0 to 2 are loaded.
        /// </summary>
        Texture2D[] TEXmessage = new Texture2D[5];
        //textures
        Texture2D TEXmine;
        Texture2D TEXcurtain;
        Texture2D TEXlogo;
        Texture2D TEXborder;
        Texture2D TEXfighter;
        Texture2D TEXtracks;
        Texture2D TEXblip;
        Texture2D TEXarrow;
        Texture2D TEXtankRange;
        Texture2D TEXhudBarBlue;
        Texture2D TEXhudBarRed;
        Texture2D TEXhudBarGreen;
        Texture2D TEXtank;
        Texture2D TEXcannon;
        Texture2D TEXrocketTop;
        Texture2D TEXrocket;
        Texture2D TEXbullet;
        Texture2D TEXsmoke;
        Texture2D TEXcannonLight;
        Texture2D TEXcharred;
        Texture2D TEXgeneratorBase;
        Texture2D TEXgeneratorTop;
        Texture2D TEXrepairBay;
        /// <summary>
        /// Each animation array is one slot longer than its highest frame number and is indexed by
        /// the frame number itself. Filled frames are TEXpickUp2 2 to 61, TEXpickUp 100 to 199,
        /// TEXradar 1 to 107, TEXrepairBayLights 1 to 7 and TEXricochet 3 to 110. The other slots
        /// stay null, so each frame counter has to stay inside its range.
        /// </summary>
        Texture2D[] TEXpickUp2 = new Texture2D[63];
        Texture2D[] TEXpickUp = new Texture2D[201];
        Texture2D[] TEXradar = new Texture2D[109];
        Texture2D[] TEXrepairBayLights = new Texture2D[9];
        Texture2D[] TEXricochet = new Texture2D[111];
        /// <summary>
        /// Indices 1 to 4 hold the four 2000 by 2000 map quarters that meet at the origin; index 0
        /// is never loaded.
        /// </summary>
        Texture2D[] TEXbackground = new Texture2D[5];
        //game object instances
        //tanks
        Player player1;
        /// <summary>
        /// Both players are created once in LoadContent and then reset by initGame rather than
        /// replaced. The collision, targeting and HUD code reads them directly, whether or not they
        /// are alive.
        /// </summary>
        Player player2;
        /// <summary>
        /// Scratch references, each holding the most recently created object of its kind. The live
        /// objects are the ones in the lists below, and those lists are what Update and Draw
        /// iterate.
        /// </summary>
        EnemyTank enemyTank;
        Bullet bullet;
        Smoke smoke;
        Explosion explosion;
        Charred charred;
        /// <summary>
        /// The five generators and the repair bay are built once in LoadContent and are also the
        /// only entries of myGeneratorList and myRepairBayList. updateEnemyTanks and
        /// updateRepairBay read the named fields directly, so these must stay the same objects as
        /// the list entries.
        /// </summary>
        Generator generator1, generator2, generator3, generator4, generator5;
        RepairBay repairBay;
        Message message;
        PickUp pickUp;
        PickUp2 pickUp2;
        Tracks tracks;
        Fighter fighter;
        Mine mine;
        //game object cleanup lists
        List<EnemyTank> myEnemyTankList = new List<EnemyTank>();
        /// <summary>
        /// Each live list has a delete list because a List cannot be changed while a foreach walks
        /// it; the enumerator throws InvalidOperationException. Helpers add finished objects to the
        /// delete list during the loop, remove them from the live list after it, and then clear the
        /// delete list.
        /// </summary>
        List<EnemyTank> myEnemyTankDeleteList = new List<EnemyTank>();
        List<Bullet> myBulletList = new List<Bullet>();
        List<Bullet> myBulletDeleteList = new List<Bullet>();
        /// <summary>
        /// Enemy bullets and rockets, from both enemy tanks and fighters, are kept apart from
        /// player bullets. This way each side is only tested against the other side's targets.
        /// </summary>
        List<Bullet> myEnemyBulletList = new List<Bullet>();
        List<Bullet> myEnemyBulletDeleteList = new List<Bullet>();
        List<Smoke> mySmokeList = new List<Smoke>();
        List<Smoke> mySmokeDeleteList = new List<Smoke>();
        List<Explosion> myExplosionList = new List<Explosion>();
        List<Explosion> myExplosionDeleteList = new List<Explosion>();
        List<Charred> myCharredList = new List<Charred>();
        List<Charred> myCharredDeleteList = new List<Charred>();
        List<Generator> myGeneratorList = new List<Generator>();
        List<Generator> myGeneratorDeleteList = new List<Generator>();
        List<RepairBay> myRepairBayList = new List<RepairBay>();
        List<RepairBay> myRepairBayDeleteList = new List<RepairBay>();
        List<Message> myMessageList = new List<Message>();
        List<Message> myMessageDeleteList = new List<Message>();
        /// <summary>
        /// myMessageList holds the bobbing arrow markers drawn at a player's position, and
        /// myTextMessageList holds the growing power-up words. Both use the Message class but are
        /// updated by different methods.
        /// </summary>
        List<Message> myTextMessageList = new List<Message>();
        List<Message> myTextMessageDeleteList = new List<Message>();
        List<PickUp> myPickUpList = new List<PickUp>();
        List<PickUp> myPickUpDeleteList = new List<PickUp>();
        List<PickUp2> myPickUp2List = new List<PickUp2>();
        List<PickUp2> myPickUp2DeleteList = new List<PickUp2>();
        List<Tracks> myTracksList = new List<Tracks>();
        List<Tracks> myTracksDeleteList = new List<Tracks>();
        List<Fighter> myFighterList = new List<Fighter>();
        List<Fighter> myFighterDeleteList = new List<Fighter>();
        List<Mine> myMineList = new List<Mine>();
        List<Mine> myMineDeleteList = new List<Mine>();
        /// <summary>
        /// Mines laid by players live in myMineList and are tested against enemy tanks. Mines in
        /// myEnemyMineList are tested only against the two players in updateMines.
        /// </summary>
        List<Mine> myEnemyMineList = new List<Mine>();
        List<Mine> myEnemyMineDeleteList = new List<Mine>();

        /// <summary>
        /// Every content path loaded below is relative to the Content root directory set here.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }
        /// <summary>
        /// Requests a 1280 by 720 full-screen back buffer and registers the camera in Components.
        /// base.Initialize then initialises the registered components and calls LoadContent.
        /// </summary>
        protected override void Initialize()
        {
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();
            camera = new Camera2D(this, true);
            Components.Add(camera);
            // Makes the theme song loop. It starts when gameplay begins and is stopped when the
            // game is quit from pause, lost or won.
            MediaPlayer.IsRepeating = true;
            base.Initialize();
        }
        /// <summary>
        /// Loads every sound, font, video and texture once and creates the bloom targets when bloom
        /// is on. It then builds the fixed map structures and calls initGame, so the first game
        /// starts from a reset state.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            videoPlayer = new VideoPlayer();
            videoPlayer2 = new VideoPlayer();
            introVideo = Content.Load<Video>("Textures\\IntroVideo");
            instructionVideo = Content.Load<Video>("Textures\\Tutorial");
            spriteFont1 = Content.Load<SpriteFont>("Text\\SpriteFont1");
            spriteFont2 = Content.Load<SpriteFont>("Text\\SpriteFont2");
            themeSong = Content.Load<Song>("Music\\ThemeSong");
            FXflyBy = Content.Load<SoundEffect>("Sound\\FlyBy");
            FXmine = Content.Load<SoundEffect>("Sound\\Reload");
            FXbeep = Content.Load<SoundEffect>("Sound\\BEEP");
            FXvoxPowerUp = Content.Load<SoundEffect>("Sound\\VoxPowerUp");
            FXmissileLaunch = Content.Load<SoundEffect>("Sound\\MissileAway");
            FXcannon = Content.Load<SoundEffect>("Sound\\Cannon");
            FXexplosion = Content.Load<SoundEffect>("Sound\\Explosion");
            FXpowerUp = Content.Load<SoundEffect>("Sound\\PowerUp");
            FXpowerDown = Content.Load<SoundEffect>("Sound\\PowerDown");
            SPEECHenemyEast = Content.Load<SoundEffect>("Speech\\EnemyEast");
            SPEECHenemyNorth = Content.Load<SoundEffect>("Speech\\EnemyNorth");
            SPEECHenemySouth = Content.Load<SoundEffect>("Speech\\EnemySouth");
            SPEECHenemyWest = Content.Load<SoundEffect>("Speech\\EnemyWest");
            SPEECHrepairComplete = Content.Load<SoundEffect>("Speech\\RepairComplete");
            SPEECHrepairSequence = Content.Load<SoundEffect>("Speech\\RepairSequence");
            SPEECHincoming = Content.Load<SoundEffect>("Speech\\Incoming");
            TEXmessage[0] = Content.Load<Texture2D>("Text\\RapidFire");
            TEXmessage[1] = Content.Load<Texture2D>("Text\\Speed");
            TEXmessage[2] = Content.Load<Texture2D>("Text\\Damage");
            TEXmine = Content.Load<Texture2D>("Textures\\Mine");
            TEXcurtain = Content.Load<Texture2D>("Textures\\Curtain");
            TEXlogo = Content.Load<Texture2D>("Textures\\BattleLogo");
            TEXborder = Content.Load<Texture2D>("Textures\\Border");
            TEXtracks = Content.Load<Texture2D>("Textures\\VFX\\Tracks");
            // File names are built by appending the frame number: i = 2 gives PickUp002 and i = 61
            // gives PickUp0061. The loop bounds must match both the content files and the frame
            // range used by updatePickUp2.
            for (int i = 2; i < 62; i++) TEXpickUp2[i] = Content.Load<Texture2D>("Textures\\PickUp2\\PickUp00" + i);
            // i runs from 100 to 199, giving the names Pickup0100 to Pickup0199. updatePickUp
            // cycles each pick-up's frame over the same 100 to 199 range.
            for (int i = 100; i < 200; i++) TEXpickUp[i] = Content.Load<Texture2D>("Textures\\PickUp\\Pickup0" + i);
            TEXfighter = Content.Load<Texture2D>("Textures\\Fighter");
            TEXrocket = Content.Load<Texture2D>("Textures\\Rocket");
            TEXgeneratorBase = Content.Load<Texture2D>("Textures\\Structures\\GeneratorBase");
            TEXgeneratorTop = Content.Load<Texture2D>("Textures\\Structures\\GeneratorTop");
            TEXarrow = Content.Load<Texture2D>("Textures\\Arrow");
            TEXtankRange = Content.Load<Texture2D>("Textures\\TankRange");
            TEXhudBarBlue = Content.Load<Texture2D>("Textures\\HUD\\Bar3");
            TEXhudBarGreen = Content.Load<Texture2D>("Textures\\HUD\\Bar2");
            TEXhudBarRed = Content.Load<Texture2D>("Textures\\HUD\\Bar1");
            TEXcannonLight = Content.Load<Texture2D>("Textures\\VFX\\CannonLight");
            TEXtank = Content.Load<Texture2D>("Textures\\Tank");
            TEXcannon = Content.Load<Texture2D>("Textures\\Cannon");
            TEXrocketTop = Content.Load<Texture2D>("Textures\\RocketTop");
            TEXbullet = Content.Load<Texture2D>("Textures\\CannonBullet");
            TEXsmoke = Content.Load<Texture2D>("Textures\\VFX\\Smoke");
            TEXcharred = Content.Load<Texture2D>("Textures\\VFX\\Charred");
            TEXrepairBay = Content.Load<Texture2D>("Textures\\RepairBay\\RepairBay");
            // Light frames 1 to 7, matching the 1 to 7 cycle in updateRepairBay.
            for (int i = 1; i < 8; i++) TEXrepairBayLights[i] = Content.Load<Texture2D>("Textures\\RepairBay\\Repair" + i);
            // Frames 3 to 110 match the explosion frame counter, which starts at 3 and is removed
            // once it passes 110.
            for (int i = 3; i < 111; i++) TEXricochet[i] = Content.Load<Texture2D>("Textures\\Ricochet\\Explosion500" + i);
            TEXblip = Content.Load<Texture2D>("Textures\\HUD\\blip");
            // Radar frames 1 to 107, the same range that radarFrame cycles through during
            // gameplay.
            for (int i = 1; i < 108; i++) TEXradar[i] = Content.Load<Texture2D>("Textures\\HUD\\Radar\\Radar00" + i);
            TEXbackground[1] = Content.Load<Texture2D>("Textures\\Section1");
            TEXbackground[2] = Content.Load<Texture2D>("Textures\\Section2");
            TEXbackground[3] = Content.Load<Texture2D>("Textures\\Section3");
            TEXbackground[4] = Content.Load<Texture2D>("Textures\\Section4");
            // The scene target is screenWidth wide and 1024 tall, taller than the 720-line back
            // buffer, and Draw later reads only its top screenWidth by 768 region. Each target
            // gets its own depth buffer of matching size, because XNA needs the bound depth buffer
            // to be at least as large as the render target.
            if (bloom == true)
            {
                rTarg = new RenderTarget2D(GraphicsDevice, screenWidth, 1024,
                    0, SurfaceFormat.Color, GraphicsDevice.PresentationParameters.MultiSampleType,
                    GraphicsDevice.PresentationParameters.MultiSampleQuality);
                rTargDepth = new DepthStencilBuffer(GraphicsDevice, screenWidth, 1024, GraphicsDevice.DepthStencilBuffer.Format);
                bloomTarg = new RenderTarget2D(GraphicsDevice, 256, 256,
                    0, SurfaceFormat.Color, GraphicsDevice.PresentationParameters.MultiSampleType,
                    GraphicsDevice.PresentationParameters.MultiSampleQuality);
                bloomDepth = new DepthStencilBuffer(GraphicsDevice, 256, 256, GraphicsDevice.DepthStencilBuffer.Format);
                bloomatic = Content.Load<Effect>("bloomatic");
            }
            // Creates the two player objects; their per-game values are set by initGame.
            player1 = new Player();
            player2 = new Player();
            // The repair bay sits at the map origin. Four generators surround it at (±120, ±120)
            // and the fifth sits at (0, 170). unitNumber 1 to 5 ties each generator to enemy
            // target codes 3 to 7 (unitNumber + 2), as used by updateEnemyTanks and
            // updateGenerator.
            repairBay = new RepairBay();
            repairBay.position = new Vector2(0, 0);
            myRepairBayList.Add(repairBay);
            generator1 = new Generator();
            generator1.position = new Vector2(-120, -120);
            generator1.unitNumber = 1;
            myGeneratorList.Add(generator1);
            generator2 = new Generator();
            generator2.position = new Vector2(-120, 120);
            generator2.unitNumber = 2;
            myGeneratorList.Add(generator2);
            generator3 = new Generator();
            generator3.position = new Vector2(120, -120);
            generator3.unitNumber = 3;
            myGeneratorList.Add(generator3);
            generator4 = new Generator();
            generator4.position = new Vector2(120, 120);
            generator4.unitNumber = 4;
            myGeneratorList.Add(generator4);
            generator5 = new Generator();
            generator5.position = new Vector2(0, 170);
            generator5.unitNumber = 5;
            myGeneratorList.Add(generator5);
            // players is still 2 at this point, so this first reset restores both tanks. The start
            // screen calls initGame again once the real player count is known.
            initGame();
        }
        /// <summary>
        /// Resets everything that one game changes. Tanks come back alive at health 80, stopped on
        /// either side of the base, and statistics, score, multiplier, spawn rate and the 30:00
        /// clock are reset. Every object list is emptied except the structure lists, and all five
        /// generators return alive at health 100. A tank is reset only when players includes it, so
        /// in a one-player game player two keeps the isAlive = false set just before the call.
        /// </summary>
        public void initGame()
        {
            score = 0;
            if (players > 0)
            {
                player1.position = new Vector2(200, 0); // starting position
                player1.isAlive = true;
                player1.health = 80;
                player1.speed = 0;
            }
            if (players > 1)
            {
                player2.position = new Vector2(-200, 0); // starting position
                player2.isAlive = true;
                player2.health = 80;
                player2.speed = 0;
            }
            player1.score = 0;
            player1.minesLayed = 0;
            player1.shotsFired = 0;
            player2.score = 0;
            player2.minesLayed = 0;
            player2.shotsFired = 0;
                scoreMultiplier = 0;
                enemySpawnRate = 900;
                enemySpawnTimer = 0;
                remainingMinutes = 30;
                remainingSeconds = 0;
                remainingSplitSeconds = 0;
                // myRepairBayList and myGeneratorList are not cleared, because their objects are
                // built only once in LoadContent; only their delete lists are emptied here.
                myEnemyBulletList.Clear();
                myEnemyBulletDeleteList.Clear();
                myEnemyMineDeleteList.Clear();
                myEnemyMineList.Clear();
                myMineList.Clear();
                myMineDeleteList.Clear();
                myBulletDeleteList.Clear();
                myBulletList.Clear();
                myCharredDeleteList.Clear();
                myCharredList.Clear();
                myExplosionDeleteList.Clear();
                myExplosionList.Clear();
                myEnemyTankDeleteList.Clear();
                myEnemyTankList.Clear();
                myFighterDeleteList.Clear();
                myFighterList.Clear();
                myMessageDeleteList.Clear();
                myMessageList.Clear();
                myPickUp2DeleteList.Clear();
                myPickUp2List.Clear();
                myPickUpDeleteList.Clear();
                myPickUpList.Clear();
                mySmokeDeleteList.Clear();
                mySmokeList.Clear();
                myTextMessageDeleteList.Clear();
                myTextMessageList.Clear();
                myTracksDeleteList.Clear();
                myTracksList.Clear();
                myRepairBayDeleteList.Clear();
                myGeneratorDeleteList.Clear();
                // A destroyed generator only has isAlive cleared and stays in myGeneratorList.
                // Setting the flag and health here brings it back into drawing, collisions,
                // targeting and healing.
                generator1.isAlive = true;
                generator2.isAlive = true;
                generator3.isAlive = true;
                generator4.isAlive = true;
                generator5.isAlive = true;
                generator1.health = 100;
                generator2.health = 100;
                generator3.health = 100;
                generator4.health = 100;
                generator5.health = 100;
        }
        protected override void UnloadContent()
        {
        }
        /// <summary>
        /// First advances the fade curtain, then runs the block for the current GameState. The
        /// blocks are separate if statements checked in the order Startscreen, Instructions,
        /// Paused, Gameplay, Statistics, Wingame. A state set by an earlier block therefore runs
        /// its own block in the same call: starting a game runs one Instructions frame at once, and
        /// unpausing runs a Gameplay frame at once. gameTime is only handed on to base.Update.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Starting from 255, alpha falls 255, 250 and so on down to 10. On the 50th call it
            // reaches 5 and the next line snaps it to 0, so the byte never wraps.
            if (curtainColor.A > 0) curtainColor.A -= 5;
            if (curtainColor.A <= 5) curtainColor.A = 0;
            // Shows the intro video behind the join menu. Back on either chosen pad quits. Pads
            // join by pressing Start, and A then starts a game for however many have joined.
            if (GameState == "Startscreen") //starting screen at the beginning of the game. Press 'START' to select.
            {
                // Before anyone joins, both controlling indices are PlayerIndex.One, so Back on
                // the first pad quits from this screen.
                if (GamePad.GetState(ControllingPlayer1).Buttons.Back == ButtonState.Pressed) this.Exit();
                if (GamePad.GetState(ControllingPlayer2).Buttons.Back == ButtonState.Pressed) this.Exit();
                videoPlayer.Play(introVideo);
                // Each byte wraps past 255, so the prompts step from bright back to dark every 128
                // frames.
                startColor.R += 2;
                startColor.G += 2;
                startColor.B += 2;
                if (playersSelected == 0)//if we haven't got anyone selected lets wait for player 1 to join
                {
                    // Any of the four pads may join. If several press Start in the same frame, the
                    // highest index wins, because later iterations overwrite ControllingPlayer1.
                    for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)// loop through the 4 controllers looking for start to be pressed
                    {
                        if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed)
                        {
                            ControllingPlayer1 = i;
                            playersSelected = 1;
                            curtainColor.A = 255;
                            FXbeep.Play();
                        }
                    }
                }
                // This runs in the same call right after player one joins. That pad's Start is
                // normally still down, so ControllingPlayer2 is set to the same index and
                // playersSelected stays 1. A second pad becomes player two only when a different
                // index presses Start.
                if (playersSelected == 1)//if we only have one player waiting lets see if another will join
                {
                    for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)// loop through the 4 controllers looking for start to be pressed
                    {
                        if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed)
                        {
                            ControllingPlayer2 = i;
                            if (ControllingPlayer2 == ControllingPlayer1) playersSelected = 1; //it's the same controller
                            else
                            {
                                playersSelected = 2;
                                FXbeep.Play();
                                curtainColor.A = 255;
                            }
                        }
                    }
                }
                // A on player one's pad starts the game once anyone has joined; A on player two's
                // pad counts only after both have joined. players and isAlive are set before
                // initGame because initGame resets only the tanks that players includes.
                if (GamePad.GetState(ControllingPlayer1).Buttons.A == ButtonState.Pressed && playersSelected > 0)
                {
                    if (playersSelected == 1)
                    {
                        players = 1;
                        player2.isAlive = false;
                        player1.isAlive = true;
                    }
                    if (playersSelected == 2)
                    {
                        players = 2;
                        player2.isAlive = true;
                        player1.isAlive = true;
                    }
                    curtainColor.A = 255;
                    videoPlayer.Stop();
                    initGame();
                    GameState = "Instructions";
                    FXpowerUp.Play();
                }
                if (GamePad.GetState(ControllingPlayer2).Buttons.A == ButtonState.Pressed && playersSelected == 2)
                {
                    if (playersSelected == 1)
                    {
                        players = 1;
                        player2.isAlive = false;
                        player1.isAlive = true;
                    }
                    if (playersSelected == 2)
                    {
                        players = 2;
                        player2.isAlive = true;
                        player1.isAlive = true;
                    }
                    curtainColor.A = 255;
                    videoPlayer.Stop();
                    initGame();
                    GameState = "Instructions";
                    FXpowerUp.Play();
                }
            }
            // Plays the tutorial video. A fresh Start press on either pad skips to gameplay,
            // starts the looping theme and fades the screen in.
            if (GameState == "Instructions") //display instructions
            {
                startColor.R += 1;
                startColor.G += 1;
                startColor.B += 1;
                GamePadState currentState1 = GamePad.GetState(ControllingPlayer1);
                GamePadState currentState2 = GamePad.GetState(ControllingPlayer2);
                videoPlayer2.Play(instructionVideo);
                // Only a change from up in the previous state to down now counts, so holding Start
                // triggers once rather than every frame.
                if (currentState1.IsButtonDown(Buttons.Start) && lastPadState1.IsButtonUp(Buttons.Start))
                {
                    videoPlayer2.Stop();
                    GameState = "Gameplay";
                    curtainColor.A = 255;
                    FXpowerUp.Play();
                    MediaPlayer.Play(themeSong);
                }
                if (currentState2.IsButtonDown(Buttons.Start) && lastPadState2.IsButtonUp(Buttons.Start))
                {
                    videoPlayer2.Stop();
                    GameState = "Gameplay";
                    curtainColor.A = 255;
                    FXpowerUp.Play();
                    MediaPlayer.Play(themeSong);
                }
                // These are stored before the Gameplay block runs in this same call. The Start
                // press that left the tutorial therefore already counts as held, and it does not
                // also pause the game.
                lastPadState1 = currentState1;
                lastPadState2 = currentState2;
            }
            // Silences rumble every frame. A new Start press resumes the game, and a new Back
            // press abandons it for the statistics screen. No game objects are updated here, but
            // Draw still shows them under a dark overlay.
            if (GameState == "Paused")//Game is paused
            {
                GamePadState currentState1 = GamePad.GetState(ControllingPlayer1);
                GamePadState currentState2 = GamePad.GetState(ControllingPlayer2);
                GamePad.SetVibration(ControllingPlayer1, 0, 0);
                GamePad.SetVibration(ControllingPlayer2, 0, 0);
                if (currentState1.IsButtonDown(Buttons.Start) && lastPadState1.IsButtonUp(Buttons.Start))
                {
                    GameState = "Gameplay";
                    FXpowerUp.Play();
                }
                if (currentState2.IsButtonDown(Buttons.Start) && lastPadState2.IsButtonUp(Buttons.Start))
                {
                    GameState = "Gameplay";
                    FXpowerUp.Play();
                }
                if (currentState1.IsButtonDown(Buttons.Back) && lastPadState1.IsButtonUp(Buttons.Back))
                {
                    // Clearing playersSelected makes the start screen wait for Start presses again
                    // before the next game.
                    playersSelected = 0;
                    MediaPlayer.Stop();
                    GameState = "Statistics";
                    FXpowerUp.Play();
                }
                if (currentState2.IsButtonDown(Buttons.Back) && lastPadState2.IsButtonUp(Buttons.Back))
                {
                    playersSelected = 0;
                    MediaPlayer.Stop();
                    GameState = "Statistics";
                    FXpowerUp.Play();
                }
                // When Start resumed the game above, the Gameplay block runs later in this same
                // call. Because these stored states already have Start down, that block does not
                // pause again straight away.
                lastPadState1 = currentState1;
                lastPadState2 = currentState2;
            }
            // One simulation step: camera, pause input, clock, power count and rumble, end-of-game
            // checks, power-up timers and stat upgrades, track marks, both tanks' controls, and
            // then the spawn and update helpers in a fixed order.
            if (GameState == "Gameplay")//The main game loop - this is where all the updating of the game objects is carried out
            {
                //iterations
                radarFrame++;
                // Keeps radarFrame within the 1 to 107 frames that LoadContent loaded.
                if (radarFrame > 107) radarFrame = 1;
                //cameraStuff
                if (players == 1)
                {
                    camera.Position = -player1.position;
                    camera.Scale = 1;
                }
                if (players == 2)
                {
                    // screenPos is the midpoint of the two tanks and screenZoom is the distance
                    // between them. For the starting positions (200, 0) and (-200, 0) they come
                    // out as (0, 0) and 400.
                    screenPos.X = (player1.position.X / 2) + (player2.position.X / 2);
                    screenPos.Y = (player1.position.Y / 2) + (player2.position.Y / 2);
                    screenZoom = Vector2.Distance(player1.position, player2.position);
                    camera.Position = new Vector2(0, 0);
                    camera.Scale = 0.6f;
                }
                GamePadState currentState1 = GamePad.GetState(ControllingPlayer1);
                GamePadState currentState2 = GamePad.GetState(ControllingPlayer2);
                // Either pad's fresh Start press pauses the game. The Paused block comes earlier
                // in Update, so it first runs on the next call, and the rest of this frame still
                // updates normally.
                if (currentState1.IsButtonDown(Buttons.Start) && lastPadState1.IsButtonUp(Buttons.Start))
                {
                    GameState = "Paused";
                    FXpowerDown.Play();
                }
                if (currentState2.IsButtonDown(Buttons.Start) && lastPadState2.IsButtonUp(Buttons.Start))
                {
                    GameState = "Paused";
                    FXpowerDown.Play();
                }
                // Split seconds count down from 59 to 0, one per call, and each underflow borrows
                // from the next unit. The first call of a game turns 30:00 into 29:59.
                remainingSplitSeconds--;
                if (remainingSplitSeconds < 0)
                {
                    remainingSplitSeconds = 59;
                    remainingSeconds--;
                }
                if (remainingSeconds < 0)
                {
                    remainingSeconds = 59;
                    remainingMinutes--;
                }
                // This runs after the borrow, so the game is won on the call where seconds reach 0
                // while minutes is already 0, which is when the display reads 0:00.
                if (remainingMinutes <= 0 && remainingSeconds <= 0)
                {
                    MediaPlayer.Stop();
                    curtainColor.A = 255;
                    FXpowerUp.Play();
                    GameState = "Wingame";
                    GamePad.SetVibration(ControllingPlayer1, 0, 0);
                    GamePad.SetVibration(ControllingPlayer2, 0, 0);
                }
                // Each flag is 1 while its generator lives. Five living generators give a
                // powerGeneration of 5, which both fills the HUD bar and sets how much each repair
                // tick heals.
                if (generator1.isAlive == true) power1 = 1;
                else power1 = 0;
                if (generator2.isAlive == true) power2 = 1;
                else power2 = 0;
                if (generator3.isAlive == true) power3 = 1;
                else power3 = 0;
                if (generator4.isAlive == true) power4 = 1;
                else power4 = 0;
                if (generator5.isAlive == true) power5 = 1;
                else power5 = 0;
                powerGeneration = power1 + power2 + power3 + power4 + power5;
                //xbox vibration counters
                vibrationD1--;
                vibrationD2--;
                if (vibrationD1 > 0)
                {
                    GamePad.SetVibration(ControllingPlayer1, vibrationL1 / 100f, vibrationR1 / 100f);
                }
                if (vibrationD1 <= 0)
                {
                    GamePad.SetVibration(ControllingPlayer1, 0, 0);
                }
                if (vibrationD2 > 0)
                {
                    GamePad.SetVibration(ControllingPlayer2, vibrationL2 / 100f, vibrationR2 / 100f);
                }
                // In a one-player game ControllingPlayer2 can be the same pad as
                // ControllingPlayer1. Without the players test, this line would cancel player
                // one's rumble every frame.
                if (vibrationD2 <= 0 && players == 2)
                {
                    GamePad.SetVibration(ControllingPlayer2, 0, 0);
                }
                //game over, take me to finished screen!
                if (player1.isAlive == false && player2.isAlive == false)
                {
                    GamePad.SetVibration(ControllingPlayer1, 0, 0);
                    GamePad.SetVibration(ControllingPlayer2, 0, 0);
                    curtainColor.A = 255;
                    MediaPlayer.Stop();
                    FXpowerDown.Play();
                    GameState = "Statistics";
                }
                //enemy spawning counters
                enemySpawnTimer++;
                if (enemySpawnTimer > enemySpawnThreshold)
                {
                    enemySpawnTimer = 0;
                    enemySpawnRate--;
                }
                //power up counters
                if (player1.rapidFire == true || player1.superSpeed == true || player1.mineLay == true)
                {
                    player1.powerUpTimer++;
                    if (player1.powerUpTimer > player1.powerUpThreshold)
                    {
                        FXpowerDown.Play();
                        player1.powerUpTimer = 0;
                        player1.rapidFire = false;
                        player1.superSpeed = false;
                        player1.mineLay = false;
                    }
                }
                if (player2.rapidFire == true || player2.superSpeed == true || player2.mineLay == true)
                {
                    player2.powerUpTimer++;
                    if (player2.powerUpTimer > player2.powerUpThreshold)
                    {
                        FXpowerDown.Play();
                        player2.powerUpTimer = 0;
                        player2.rapidFire = false;
                        player2.superSpeed = false;
                        player2.mineLay = false;
                    }
                }
                //upgrades
                if (player1.rapidFire == true) player1.bulletThreshold = player1.rapidFireThreshold;
                if (player1.rapidFire == false) player1.bulletThreshold = player1.normalFireThreshold;
                if (player2.rapidFire == true) player2.bulletThreshold = player2.rapidFireThreshold;
                if (player2.rapidFire == false) player2.bulletThreshold = player2.normalFireThreshold;
                if (player1.superSpeed == true)
                {
                    player1.topSpeed = player1.superTopSpeed;
                    player1.tankTurnSpeed = player1.superTankTurnSpeed;
                    player1.turretSpeed = player1.superTurretSpeed;
                }
                if (player1.superSpeed == false)
                {
                    player1.topSpeed = player1.normalTopSpeed;
                    player1.tankTurnSpeed = player1.normalTankTurnSpeed;
                    player1.turretSpeed = player1.normalTurretSpeed;
                }
                if (player2.superSpeed == true)
                {
                    player2.topSpeed = player2.superTopSpeed;
                    player2.tankTurnSpeed = player2.superTankTurnSpeed;
                    player2.turretSpeed = player2.superTurretSpeed;
                }
                if (player2.superSpeed == false)
                {
                    player2.topSpeed = player2.normalTopSpeed;
                    player2.tankTurnSpeed = player2.normalTankTurnSpeed;
                    player2.turretSpeed = player2.normalTurretSpeed;
                }
                //tracks - for eyecandy
                if (player1.isAlive == true)//alive? - difference between tracks maintains a constant number - no matter what the player is doing
                {
                    trackTimer1 += player1.speed;
                    if (trackTimer1 >= trackThreshold)
                    {
                        trackTimer1 = 0;
                        tracks = new Tracks();
                        tracks.position = player1.position;
                        tracks.rotation = player1.tankRotation;
                        myTracksList.Add(tracks);
                    }
                }
                // Player two's block also handles bumping between the two tanks, since that can
                // only happen while player two is alive.
                if (player2.isAlive == true)
                {
                    // When the tanks are within 40 units on both axes, the faster one is turned
                    // around. The second test sees the speed already negated by the first. With
                    // speeds 2 and 1, player one becomes -2; then 1 > -2, so player two becomes -1
                    // as well. Equal speeds change neither.
                    if (player1.position.X > player2.position.X - 40 && player1.position.X < player2.position.X + 40)
                    {
                        if (player1.position.Y > player2.position.Y - 40 && player1.position.Y < player2.position.Y + 40)
                        {
                            if (player1.speed > player2.speed) player1.speed = (-player1.speed);
                            if (player2.speed > player1.speed) player2.speed = (-player2.speed);
                        }
                    }
                    trackTimer2 += player2.speed;
                    if (trackTimer2 >= trackThreshold)
                    {
                        trackTimer2 = 0;
                        tracks = new Tracks();
                        tracks.position = player2.position;
                        tracks.rotation = player2.tankRotation;
                        myTracksList.Add(tracks);
                    }
                }
                // Enemy tanks lay a mark every trackThreshold + 1 frames by frame count alone,
                // whether or not they are moving.
                foreach (EnemyTank myEnemyTank in myEnemyTankList)
                {
                    myEnemyTank.trackTimer++;
                    if (myEnemyTank.trackTimer > myEnemyTank.trackThreshold)
                    {
                        myEnemyTank.trackTimer = 0;
                        tracks = new Tracks();
                        tracks.position = myEnemyTank.position;
                        tracks.rotation = myEnemyTank.tankRotation;
                        myTracksList.Add(tracks); 
                    }
                }
                //tank control - thumbsates refer to controller
                if (player1.speed > player1.topSpeed) player1.speed -= 0.01f;//friction
                if (player1.isAlive == true)///isAlive - controlling the player
                {
                    // The fire and mine timers count frames since the last shot or mine. With a
                    // bulletThreshold of 20, for example, a held trigger fires every 20 frames,
                    // because the timer restarts at 0 after each shot.
                    player1.bulletTimer++;
                    player1.mineTimer++;
                    // Thumbstick X, in the range -1 to 1, scales the turn rate, so full deflection
                    // turns by turretSpeed or tankTurnSpeed radians per frame. The hull then moves
                    // speed units along its own heading, using the cos and sin of tankRotation.
                    player1.cannonRotation = player1.cannonRotation + currentState1.ThumbSticks.Right.X * player1.turretSpeed;
                    player1.tankRotation = player1.tankRotation + currentState1.ThumbSticks.Left.X * player1.tankTurnSpeed;
                    player1.position.X = player1.position.X + (float)Math.Cos(player1.tankRotation) * player1.speed;
                    player1.position.Y = player1.position.Y + (float)Math.Sin(player1.tankRotation) * player1.speed;
                    // The right trigger accelerates by 0.02 per frame up to topSpeed. The right
                    // shoulder brakes and reverses, down to about -1. With neither held, speed
                    // eases toward 0 by 0.01 per frame, so reaching a topSpeed of 3 from rest
                    // takes 150 frames.
                    if (currentState1.IsButtonDown(Buttons.RightTrigger)) { if (player1.speed < player1.topSpeed) player1.speed += 0.02f; }
                    if (currentState1.IsButtonDown(Buttons.RightShoulder)) { if (player1.speed > -1f) player1.speed -= 0.02f; }
                    // The left trigger is shared: it fires the cannon normally and lays mines
                    // instead while mineLay is active, so the two branches never both act on the
                    // same press.
                    if (currentState1.IsButtonDown(Buttons.LeftTrigger) && player1.mineLay == false)
                    {
                        if (player1.bulletTimer >= player1.bulletThreshold)
                        {
                            // A shot rumbles at 25 percent left and 50 percent right for the next
                            // 9 frames.
                            vibrationD1 = 10;
                            vibrationL1 = 25;
                            vibrationR1 = 50;
                            player1.shotsFired++;
                            player1.bulletTimer = 0;
                            bullet = new Bullet();
                            // The source tag decides who is credited with hits in updateBullet and
                            // updateFighters, and which player a hit enemy tank with decision 1
                            // turns on.
                            bullet.source = "Player1";
                            bullet.position = player1.position;
                            bullet.rotation = player1.cannonRotation;
                            FXcannon.Play();
                            myBulletList.Add(bullet);
                        }
                    }
                    if (currentState1.IsButtonDown(Buttons.LeftTrigger))
                    {
                        if (player1.mineLay == true)
                        {
                            if (player1.mineTimer > player1.mineThreshold)
                            {
                                FXmine.Play();
                                player1.minesLayed++;
                                player1.mineTimer = 0;
                                mine = new Mine();
                                mine.position = player1.position;
                                // Player mines are drawn slightly translucent, at alpha 200. Each
                                // one also gets an orange range disc in Draw.
                                mine.color = new Color(255, 255, 255, 200);
                                myMineList.Add(mine);
                            }
                        }
                    }
                    if (currentState1.IsButtonUp(Buttons.RightTrigger) && currentState1.IsButtonUp(Buttons.RightShoulder))
                    {
                        if (player1.speed > 0) player1.speed -= 0.01f;
                        if (player1.speed < 0) player1.speed += 0.01f;
                    }
                    // Player one's bounds depend on the mode: ±1350 by ±1400 alone, or the tighter
                    // ±950 by ±550 when sharing the fixed two-player view.
                    if (players == 1)
                    {
                        if (player1.position.X > 1350) player1.position.X = 1350;
                        if (player1.position.X < -1350) player1.position.X = -1350;
                        if (player1.position.Y > 1400) player1.position.Y = 1400;
                        if (player1.position.Y < -1400) player1.position.Y = -1400;
                    }
                    if (players == 2)
                    {
                        if (player1.position.X > 950) player1.position.X = 950;
                        if (player1.position.X < -950) player1.position.X = -950;
                        if (player1.position.Y > 550) player1.position.Y = 550;
                        if (player1.position.Y < -550) player1.position.Y = -550;
                    }
                    // Damage is dealt by the helpers later in the frame, so a tank brought to 0 or
                    // less explodes here on the next frame and leaves a red-tinted explosion and a
                    // scorch mark. Once isAlive is false the tank is no longer drawn, controlled,
                    // targeted by enemy tanks or repaired.
                    if (player1.health <= 0)
                    {
                        vibrationD1 = 50;
                        vibrationL1 = 100;
                        vibrationR1 = 100;
                        player1.isAlive = false;
                        explosion = new Explosion();
                        explosion.frame = 3;
                        explosion.type = 2;
                        FXexplosion.Play();
                        explosion.position = player1.position;
                        explosion.rotation = player1.tankRotation;
                        explosion.scale = 1.4f;
                        explosion.color = Color.Red;
                        charred = new Charred();
                        charred.position = player1.position;
                        myCharredList.Add(charred);
                        myExplosionList.Add(explosion);
                    }
                }
                //2nd tank control - same as above refer to comments above
                if (player2.speed > player2.topSpeed) player2.speed -= 0.01f;//friction
                // Same controls as player one, read from the second pad. Player two always uses
                // the two-player bounds because it is only alive in two-player games.
                if (player2.isAlive == true)
                {
                    player2.bulletTimer++;
                    player2.mineTimer++;
                    player2.cannonRotation = player2.cannonRotation + currentState2.ThumbSticks.Right.X * player2.turretSpeed;
                    player2.tankRotation = player2.tankRotation + currentState2.ThumbSticks.Left.X * player2.tankTurnSpeed;
                    player2.position.X = player2.position.X + (float)Math.Cos(player2.tankRotation) * player2.speed;
                    player2.position.Y = player2.position.Y + (float)Math.Sin(player2.tankRotation) * player2.speed;
                    if (currentState2.IsButtonDown(Buttons.RightTrigger)) { if (player2.speed < player2.topSpeed) player2.speed += 0.02f; }
                    if (currentState2.IsButtonDown(Buttons.RightShoulder)) { if (player2.speed > -1f) player2.speed -= 0.02f; }
                    if (currentState2.IsButtonDown(Buttons.LeftTrigger) && player2.mineLay == false)
                    {
                        if (player2.bulletTimer >= player2.bulletThreshold)
                        {
                            vibrationD2 = 10;
                            vibrationL2 = 25;
                            vibrationR2 = 50;
                            player2.shotsFired++;
                            player2.bulletTimer = 0;
                            bullet = new Bullet();
                            bullet.source = "Player2";
                            bullet.position = player2.position;
                            bullet.rotation = player2.cannonRotation;
                            FXcannon.Play();
                            myBulletList.Add(bullet);
                        }
                    }
                    if (currentState2.IsButtonDown(Buttons.LeftTrigger))
                    {
                        if (player2.mineLay == true)
                        {
                            if (player2.mineTimer > player2.mineThreshold)
                            {
                                FXmine.Play();
                                player2.minesLayed++;
                                player2.mineTimer = 0;
                                mine = new Mine();
                                mine.position = player2.position;
                                mine.color = new Color(255, 255, 255, 200);
                                myMineList.Add(mine);
                            }
                        }
                    }
                    if (currentState2.IsButtonUp(Buttons.RightTrigger) && currentState2.IsButtonUp(Buttons.RightShoulder))
                    {
                        if (player2.speed > 0) player2.speed -= 0.01f;
                        if (player2.speed < 0) player2.speed += 0.01f;
                    }
                    if (player2.position.X > 950) player2.position.X = 950;
                    if (player2.position.X < -950) player2.position.X = -950;
                    if (player2.position.Y > 550) player2.position.Y = 550;
                    if (player2.position.Y < -550) player2.position.Y = -550;
                    if (player2.health <= 0)
                    {
                        vibrationD2 = 50;
                        vibrationL2 = 100;
                        vibrationR2 = 100;
                        player2.isAlive = false;
                        explosion = new Explosion();
                        explosion.frame = 3;
                        explosion.type = 2;
                        FXexplosion.Play();
                        explosion.position = player2.position;
                        explosion.rotation = player2.tankRotation;
                        explosion.scale = 1.4f;
                        explosion.color = Color.Blue;
                        charred = new Charred();
                        charred.position = player2.position;
                        myCharredList.Add(charred);
                        myExplosionList.Add(explosion);
                    }
                }
                // Stored before the helpers run, so the edge tests in the next call compare
                // against this frame's buttons.
                lastPadState1 = currentState1;
                lastPadState2 = currentState2;
                // newTank(2) spawns number - 1 tanks, one per successful roll. The helper order
                // matters: updateFighters queues into myBulletDeleteList and updateGenerator into
                // myEnemyBulletDeleteList, and updateBullet and updateEnemyBullet flush those
                // lists after them. updateEnemyTanks also queues mines that updateMines removes.
                newTank(2);
                newFighters();
                updateFighters();
                updateGenerator();
                updateEnemyTanks();
                updateBullet();
                updateEnemyBullet();
                updateSmoke();
                updateExplosion();
                updateChars();
                updateRepairBay();
                updateMessage();
                updateTextMessages();
                updatePickUp();
                updatePickUp2();
                updateTracks();
                updateMines();
                // Fades the radar blips; the byte wraps from 254 to 0.
                radarAlpha += 2;
            }
            // Shows the final stats over the intro video. A fresh A press returns to the start
            // screen, where players must join again.
            if (GameState == "Statistics") //show statistics at end of game
            {
                GamePadState currentState1 = GamePad.GetState(ControllingPlayer1);
                GamePadState currentState2 = GamePad.GetState(ControllingPlayer2);
                videoPlayer.Play(introVideo);
                startColor.R += 2;
                startColor.G += 2;
                startColor.B += 2;
                //back to the start screen
                if (currentState1.IsButtonDown(Buttons.A) && lastPadState1.IsButtonUp(Buttons.A)) {
                    playersSelected = 0; FXbeep.Play(); curtainColor.A = 255; GameState = "Startscreen"; }
                // Player two's pad is only checked when more than one player took part.
                if (players > 1) { if (currentState2.IsButtonDown(Buttons.A) && lastPadState2.IsButtonUp(Buttons.A)) 
                { playersSelected = 0; FXbeep.Play(); curtainColor.A = 255; GameState = "Startscreen"; } }
                lastPadState1 = currentState1;
                lastPadState2 = currentState2;
            }
            // Credits scroll at 0.5 pixels per frame. Going from 750 to below -700 is 1450 pixels,
            // about 2900 frames or 48 seconds at 60 frames per second, after which the statistics
            // screen follows.
            if (GameState == "Wingame") //show you have completed the game and show game credits
            {
                videoPlayer.Play(introVideo);
                textHeight -= 0.5f;
                if (textHeight < -700)
                {
                    textHeight = 750;
                    GameState = "Statistics";
                    curtainColor.A = 255;
                    FXpowerDown.Play();
                }
            }
            base.Update(gameTime);
        }
        /// <summary>
        /// When bloom is on, everything is first drawn into rTarg instead of the back buffer. The
        /// current screen is painted and the fade curtain laid over it. The bloom pass then shrinks
        /// rTarg into bloomTarg through the effect, restores the back buffer and its depth buffer,
        /// and draws the scene plus an additive copy of bloomTarg.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // The back buffer's own depth buffer is saved here so it can be put back after the
            // off-screen targets, which are bound together with their own depth buffers.
            DepthStencilBuffer old = GraphicsDevice.DepthStencilBuffer;
            if (bloom == true)
            {
                GraphicsDevice.DepthStencilBuffer = rTargDepth;
                GraphicsDevice.SetRenderTarget(0, rTarg);
            }
            if (GameState == "Gameplay" || GameState == "Paused")//gameplay - draw all the game objects
            {
                // Immediate sort mode draws sprites in call order, so the order of the statements
                // below is the layering from bottom to top. camera.Transform maps world units to
                // screen pixels.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, camera.Transform);
                // The map is four 2000 by 2000 quarters meeting at the origin and covering -2000
                // to 2000 on both axes. Enemy tanks spawn at ±2200 and fighters further out, so
                // both arrive from off the map.
                spriteBatch.Draw(TEXbackground[1], new Rectangle(-2000, -2000, 2000, 2000), Color.White);
                spriteBatch.Draw(TEXbackground[2], new Rectangle(0, -2000, 2000, 2000), Color.White);
                spriteBatch.Draw(TEXbackground[3], new Rectangle(-2000, 0, 2000, 2000), Color.White);
                spriteBatch.Draw(TEXbackground[4], new Rectangle(0, 0, 2000, 2000), Color.White);

                foreach (Tracks myTracks in myTracksList) spriteBatch.Draw(TEXtracks, myTracks.position, null, myTracks.color, myTracks.rotation, myTracks.origin, myTracks.scale, SpriteEffects.None, 0);
                // Each mine gets a faint orange disc centred on it by origin (300, 300) at 0.2
                // scale, drawn beneath the mine sprite itself.
                foreach (Mine myMine in myMineList) spriteBatch.Draw(TEXtankRange, myMine.position, null, new Color(255, 165, 0, 25), 0, new Vector2(300, 300), 0.2f, SpriteEffects.None, 0);
                foreach (Mine myMine in myMineList) spriteBatch.Draw(TEXmine, myMine.position, null, myMine.color, myMine.rotation, myMine.origin, myMine.scale, SpriteEffects.None, 0);
                // Red and blue discs mark the player tanks. With only player one alive, a fainter
                // and smaller red disc is drawn.
                if (player1.isAlive == true && player2.isAlive == false) spriteBatch.Draw(TEXtankRange, player1.position, null, new Color(255, 0, 0, 30), 0, new Vector2(300, 300), 0.2f, SpriteEffects.None, 0);
                if (player1.isAlive == true && player2.isAlive == true) spriteBatch.Draw(TEXtankRange, player1.position, null, new Color(255, 0, 0, 75), 0, new Vector2(300, 300), 0.3f, SpriteEffects.None, 0);
                if (player1.isAlive == true && player2.isAlive == true) spriteBatch.Draw(TEXtankRange, player2.position, null, new Color(0, 0, 255, 75), 0, new Vector2(300, 300), 0.3f, SpriteEffects.None, 0);
                foreach (RepairBay myRepairBay in myRepairBayList)
                {
                    spriteBatch.Draw(TEXrepairBay, myRepairBay.position, null, myRepairBay.color, myRepairBay.rotation, myRepairBay.origin, myRepairBay.scale, SpriteEffects.None, 0);
                    // The repair bay is drawn twice: once as the base sprite, and once as the
                    // light frame chosen by updateRepairBay, tinted with arrowColor (green when
                    // idle, orange while repairing).
                    spriteBatch.Draw(TEXrepairBayLights[myRepairBay.frame], myRepairBay.position, null, myRepairBay.arrowColor, myRepairBay.rotation, myRepairBay.origin, myRepairBay.scale, SpriteEffects.None, 0);
                }
                foreach (Generator myGenerator in myGeneratorList)
                {
                    // Destroyed generators stay in the list but are skipped, leaving only their
                    // scorch mark. The base is drawn unrotated, and the top uses the rotation that
                    // updateGenerator spins.
                    if (myGenerator.isAlive == true)
                    {
                        spriteBatch.Draw(TEXgeneratorBase, myGenerator.position, null, myGenerator.color, 0, myGenerator.origin, myGenerator.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXgeneratorTop, myGenerator.position, null, myGenerator.color, myGenerator.rotation, myGenerator.origin, myGenerator.scale, SpriteEffects.None, 0);
                    }
                }
                foreach (Charred myChars in myCharredList) spriteBatch.Draw(TEXcharred, myChars.position, null, myChars.color, myChars.rotation, myChars.origin, myChars.scale, SpriteEffects.None, 0);
                if (player1.isAlive == true)
                {
                    // Each tank is drawn twice: first as a translucent black copy offset by 5
                    // pixels for the hull and 7 for the turret, as a shadow, then as the tinted
                    // sprite.
                    spriteBatch.Draw(TEXtank, new Vector2(player1.position.X + 5, player1.position.Y + 5), null, new Color(0, 0, 0, 150), player1.tankRotation, player1.origin, player1.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtank, player1.position, null, player1.color, player1.tankRotation, player1.origin, player1.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXcannon, new Vector2(player1.position.X + 7, player1.position.Y + 7), null, new Color(0, 0, 0, 150), player1.cannonRotation, player1.origin, player1.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXcannon, player1.position, null, player1.color, player1.cannonRotation, player1.origin, player1.scale, SpriteEffects.None, 0);
                }
                if (player2.isAlive == true)
                {
                    spriteBatch.Draw(TEXtank, new Vector2(player2.position.X + 5, player2.position.Y + 5), null, new Color(0, 0, 0, 150), player2.tankRotation, player2.origin, player2.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtank, player2.position, null, player2.color, player2.tankRotation, player2.origin, player2.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXcannon, new Vector2(player2.position.X + 7, player2.position.Y + 7), null, new Color(0, 0, 0, 150), player2.cannonRotation, player2.origin, player2.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXcannon, player2.position, null, player2.color, player2.cannonRotation, player2.origin, player2.scale, SpriteEffects.None, 0);
                }
                foreach (EnemyTank myEnemyTank in myEnemyTankList)
                {
                    // Type 1 enemies show a turret that turns on its own. Type 2 show a rocket
                    // launcher turned with the hull, matching how updateEnemyTanks aims their
                    // shots.
                    if (myEnemyTank.type == 1)
                    {
                        spriteBatch.Draw(TEXtank, new Vector2(myEnemyTank.position.X + 5, myEnemyTank.position.Y + 5), null, new Color(0, 0, 0, 150), myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXtank, myEnemyTank.position, null, myEnemyTank.color, myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXcannon, new Vector2(myEnemyTank.position.X + 7, myEnemyTank.position.Y + 7), null, new Color(0, 0, 0, 150), myEnemyTank.cannonRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXcannon, myEnemyTank.position, null, myEnemyTank.color, myEnemyTank.cannonRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                    }
                    if (myEnemyTank.type == 2)
                    {
                        spriteBatch.Draw(TEXtank, new Vector2(myEnemyTank.position.X + 5, myEnemyTank.position.Y + 5), null, new Color(0, 0, 0, 150), myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXtank, myEnemyTank.position, null, myEnemyTank.color, myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXrocketTop, new Vector2(myEnemyTank.position.X + 7, myEnemyTank.position.Y + 7), null, new Color(0, 0, 0, 150), myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXrocketTop, myEnemyTank.position, null, myEnemyTank.color, myEnemyTank.tankRotation, myEnemyTank.origin, myEnemyTank.scale, SpriteEffects.None, 0);
                    }
                }
                foreach (PickUp myPickUp in myPickUpList)
                {
                        spriteBatch.Draw(TEXpickUp[myPickUp.frame], new Vector2(myPickUp.position.X + 5, myPickUp.position.Y + 5), null, new Color(0, 0, 0, 150), myPickUp.rotation, myPickUp.origin, myPickUp.scale, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXpickUp[myPickUp.frame], myPickUp.position, null, myPickUp.color, myPickUp.rotation, myPickUp.origin, myPickUp.scale, SpriteEffects.None, 0);
                }
                foreach (PickUp2 myPickUp2 in myPickUp2List)
                {
                    spriteBatch.Draw(TEXpickUp2[myPickUp2.frame], new Vector2(myPickUp2.position.X + 5, myPickUp2.position.Y + 5), null, new Color(0, 0, 0, 150), myPickUp2.rotation, myPickUp2.origin, myPickUp2.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXpickUp2[myPickUp2.frame], myPickUp2.position, null, myPickUp2.color, myPickUp2.rotation, myPickUp2.origin, myPickUp2.scale, SpriteEffects.None, 0);
                }
                foreach (Smoke mySmoke in mySmokeList)
                {
                    spriteBatch.Draw(TEXsmoke, new Vector2(mySmoke.position.X + 20, mySmoke.position.Y + 20), null, mySmoke.shadow, mySmoke.rotation, mySmoke.origin, mySmoke.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXsmoke, mySmoke.position, null, mySmoke.color, mySmoke.rotation, mySmoke.origin, mySmoke.scale, SpriteEffects.None, 0);
                }
                // Enemy shots are drawn by source tag: CannonTank as a shell and RocketTank as a
                // rocket. Fighters also use the RocketTank tag. Each shot sits over a red-orange
                // glow sprite at a fixed offset.
                foreach (Bullet myBullet in myEnemyBulletList)
                {
                    if (myBullet.source == "CannonTank") 
                    {
                        spriteBatch.Draw(TEXcannonLight, new Vector2(myBullet.position.X - 150, myBullet.position.Y - 50), null, new Color(255, 50, 0, 130), 0, myBullet.origin, 2, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXbullet, myBullet.position, null, myBullet.color, myBullet.rotation, myBullet.origin, myBullet.scale, SpriteEffects.None, 0); 
                    }
                    if (myBullet.source == "RocketTank") 
                    {
                        spriteBatch.Draw(TEXcannonLight, new Vector2(myBullet.position.X - 150, myBullet.position.Y - 50), null, new Color(255, 50, 0, 130), 0, myBullet.origin, 2, SpriteEffects.None, 0); 
                        spriteBatch.Draw(TEXrocket, myBullet.position, null, myBullet.color, myBullet.rotation, myBullet.origin, myBullet.scale, SpriteEffects.None, 0); 
                    }
                    
                }
                // Player shells use the same glow in orange.
                foreach (Bullet myBullet in myBulletList)
                    {
                        spriteBatch.Draw(TEXcannonLight, new Vector2(myBullet.position.X - 150, myBullet.position.Y - 50), null, new Color(255, 165, 0, 130), 0, myBullet.origin, 2, SpriteEffects.None, 0);
                        spriteBatch.Draw(TEXbullet, myBullet.position, null, myBullet.color, myBullet.rotation, myBullet.origin, myBullet.scale, SpriteEffects.None, 0);                    
                    }
                foreach (Fighter myFighter in myFighterList)
                {
                    spriteBatch.Draw(TEXfighter, new Vector2(myFighter.position.X + 15, myFighter.position.Y + 15), null, new Color(0, 0, 0, 150), myFighter.rotation, myFighter.origin, myFighter.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXfighter, myFighter.position, null, myFighter.color, myFighter.rotation, myFighter.origin, myFighter.scale, SpriteEffects.None, 0);
                }
                foreach (Explosion myExplosion in myExplosionList) spriteBatch.Draw(TEXricochet[myExplosion.frame], myExplosion.position, null, myExplosion.color, myExplosion.rotation, myExplosion.origin, myExplosion.scale, SpriteEffects.None, 0);
                // Arrow markers follow their player's current position, shifted along Y by an
                // offset that updateMessage cycles from 0 to 50.
                foreach (Message message in myMessageList)
                {
                    if (message.player == 1 )spriteBatch.Draw(TEXarrow, new Vector2(player1.position.X, player1.position.Y + message.offset), null, message.player1Color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0);
                    if (message.player == 2 )spriteBatch.Draw(TEXarrow, new Vector2(player2.position.X, player2.position.Y + message.offset), null, message.player2Color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0); 
                }
                // Message types 1, 2 and 3 pick TEXmessage indices 0, 1 and 2.
                foreach (Message message in myTextMessageList)
                {
                    if (message.type == 1) spriteBatch.Draw(TEXmessage[0], message.textPosition, null, message.textColor, message.textRotation, message.textOrigin, message.textScale, SpriteEffects.None, 0);
                    if (message.type == 2) spriteBatch.Draw(TEXmessage[1], message.textPosition, null, message.textColor, message.textRotation, message.textOrigin, message.textScale, SpriteEffects.None, 0);
                    if (message.type == 3) spriteBatch.Draw(TEXmessage[2], message.textPosition, null, message.textColor, message.textRotation, message.textOrigin, message.textScale, SpriteEffects.None, 0);
                }
                spriteBatch.End();//everything is drawn between spritebatch.begin() and spritebatch.end() so if you need to draw anything below this line or directly on to the screen you don't need the 'transform'
                spriteBatch.Begin();
                // Two-player HUD. The generator bar is 60 pixels per generator, 300 with all five.
                // The blue bar for player two and the red bar for player one are 3 pixels per
                // health point, so 80 health is 240 pixels. Each bar has a black copy 5 pixels
                // down and right as a shadow.
                if (players == 2 && player2.isAlive == true)
                {
                    spriteBatch.Draw(TEXhudBarGreen, new Rectangle(125, 155, (powerGeneration * 60), 25), new Color(0, 0, 0, 150));
                    spriteBatch.Draw(TEXhudBarGreen, new Rectangle(120, 150, (powerGeneration * 60), 25), new Color(255, 255, 255, 150));
                    spriteBatch.Draw(TEXhudBarBlue, new Rectangle(105, 135, (player2.health * 3), 25), new Color(0, 0, 0, 150));
                    spriteBatch.Draw(TEXhudBarBlue, new Rectangle(100, 130, (player2.health * 3), 25), new Color(255, 255, 255, 150));
                    spriteBatch.Draw(TEXhudBarRed, new Rectangle(85, 115, (player1.health * 3), 25), new Color(0, 0, 0, 150));
                    spriteBatch.Draw(TEXhudBarRed, new Rectangle(80, 110, (player1.health * 3), 25), new Color(255, 255, 255, 150));
                }
                // This layout is used in one-player games and also once player two has died.
                if (player2.isAlive == false)
                {
                    spriteBatch.Draw(TEXhudBarGreen, new Rectangle(105, 135, (powerGeneration * 60), 25), Color.Black);
                    spriteBatch.Draw(TEXhudBarGreen, new Rectangle(100, 130, (powerGeneration * 60), 25), Color.White);
                    spriteBatch.Draw(TEXhudBarRed, new Rectangle(85, 115, (player1.health * 3), 25), Color.Black);
                    spriteBatch.Draw(TEXhudBarRed, new Rectangle(80, 110, (player1.health * 3), 25), Color.White);
                }
                // The radar is drawn around (screenWidth - 200, 150) with origin (100, 100), and
                // every blip below is placed relative to that same centre.
                spriteBatch.Draw(TEXradar[radarFrame], new Vector2(screenWidth - 195, 155), null, Color.Black, 0, new Vector2(100, 100), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXradar[radarFrame], new Vector2(screenWidth - 200, 150), null, Color.White, 0, new Vector2(100, 100), 1, SpriteEffects.None, 0);
                //show enemy tanks on radar
                Vector2 difference;
                // Blips are drawn at the radar centre with an origin pushed out along the
                // texture's X axis and then rotated. difference points from the enemy to player
                // one, and the rotation about the shifted origin throws the sprite the opposite
                // way, toward the enemy. Example: an enemy 600 units east gives an angle of π and
                // radarOrigin.X = 20, so at scale 2 the blip lands 40 pixels east of the centre.
                foreach (EnemyTank myEnemyTank in myEnemyTankList)
                {
                    difference = player1.position - myEnemyTank.position;
                    myEnemyTank.radarRotation = (float)Math.Atan2(difference.Y, difference.X);
                    myEnemyTank.radarOrigin.X = Vector2.Distance(player1.position, myEnemyTank.position) / 30;
                    // Only contacts within 1000 units of player one are shown, so a blip is at
                    // most about 1000 / 30 * 2 ≈ 67 pixels from the centre. The radar always
                    // measures from player one, even in two-player games.
                    if (Vector2.Distance(player1.position, myEnemyTank.position) < 1000) spriteBatch.Draw(TEXblip, new Vector2(screenWidth - 200, 150), null, new Color(255, 0, 0, radarAlpha), myEnemyTank.radarRotation, myEnemyTank.radarOrigin, 2, SpriteEffects.None, 0);
                }
                // Living generators appear as blue blips and fighters as yellow ones, using the
                // same placement math as the red enemy tank blips.
                foreach (Generator myGenerator in myGeneratorList)
                {
                    if (myGenerator.isAlive == true)
                    {
                        difference = player1.position - myGenerator.position;
                        myGenerator.radarRotation = (float)Math.Atan2(difference.Y, difference.X);
                        myGenerator.radarOrigin.X = Vector2.Distance(player1.position, myGenerator.position) / 30;
                        if (Vector2.Distance(player1.position, myGenerator.position) < 1000) spriteBatch.Draw(TEXblip, new Vector2(screenWidth - 200, 150), null, new Color(0, 0, 255, radarAlpha), myGenerator.radarRotation, myGenerator.radarOrigin, 2, SpriteEffects.None, 0);
                    }
                }
                foreach (Fighter myFighter in myFighterList)
                {
                    difference = player1.position - myFighter.position;
                    myFighter.radarRotation = (float)Math.Atan2(difference.Y, difference.X);
                    myFighter.radarOrigin.X = Vector2.Distance(player1.position, myFighter.position) / 30;
                    if (Vector2.Distance(player1.position, myFighter.position) < 1000) spriteBatch.Draw(TEXblip, new Vector2(screenWidth - 200, 150), null, new Color(255, 255, 0, radarAlpha), myFighter.radarRotation, myFighter.radarOrigin, 2, SpriteEffects.None, 0);
                }
                // Drawn twice: a dark copy 5 pixels down and right as a shadow, then the text
                // itself.
                spriteBatch.DrawString(spriteFont1, "SCORE: " + score + " (x" + scoreMultiplier + ")", new Vector2(85, 75), new Color(0, 0, 0, 150));
                spriteBatch.DrawString(spriteFont1, "SCORE: " + score + " (x" + scoreMultiplier + ")", new Vector2(80, 70), new Color(255, 255, 255, 150));
                // Seconds under 10 get a leading zero, so 5 minutes and 7 seconds shows as 5:07
                // rather than 5:7.
                if (remainingSeconds >= 10)
                {
                    spriteBatch.DrawString(spriteFont1, "" + remainingMinutes + ":" + remainingSeconds, new Vector2(screenWidth / 2 - 55, 95), new Color(0, 0, 0, 190));
                    spriteBatch.DrawString(spriteFont1, "" + remainingMinutes + ":" + remainingSeconds, new Vector2(screenWidth / 2 - 60, 90), new Color(255, 165, 0, 190));
                }
                if (remainingSeconds < 10)
                {
                    spriteBatch.DrawString(spriteFont1, "" + remainingMinutes + ":" + "0" + remainingSeconds, new Vector2(screenWidth / 2 - 55, 95), new Color(0, 0, 0, 190));
                    spriteBatch.DrawString(spriteFont1, "" + remainingMinutes + ":" + "0" + remainingSeconds, new Vector2(screenWidth / 2 - 60, 90), new Color(255, 165, 0, 190));
                }
                // Paused shares this gameplay drawing and adds a dark translucent overlay with a
                // label on top.
                if (GameState == "Paused")
                {
                    spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), new Color(0, 0, 0, 150));
                    spriteBatch.DrawString(spriteFont1, "GAME PAUSED", new Vector2(screenWidth / 2 - 120, screenHeight / 2), Color.White);
                }
                spriteBatch.End();
            }
            // The video frame is drawn only while the player reports Playing. The prompts follow
            // playersSelected: 0 asks both pads to press Start, 1 marks player one ready and
            // offers A, and 2 marks both ready.
            if (GameState == "Startscreen") //draw start screen
            {
                spriteBatch.Begin();
                if (videoPlayer.State == MediaState.Playing) {spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White); }
                spriteBatch.Draw(TEXlogo, new Vector2(130, 150), Color.White);
                spriteBatch.DrawString(spriteFont2, "Waiting for players to join...", new Vector2(152, 352), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Waiting for players to join...", new Vector2(150, 350), Color.Yellow);
                if (playersSelected == 0)
                {
                    spriteBatch.DrawString(spriteFont2, "Player 1 - Press START", new Vector2(152, 402), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 2 - Press START", new Vector2(152, 452), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 1 - Press START", new Vector2(150, 400), startColor);
                    spriteBatch.DrawString(spriteFont2, "Player 2 - Press START", new Vector2(150, 450), startColor);
                }
                if (playersSelected == 1)
                {
                    spriteBatch.DrawString(spriteFont2, "Player 1 - READY", new Vector2(152, 402), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 2 - Press START", new Vector2(152, 452), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "PRESS 'A' TO BEGIN", new Vector2(152, 502), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 1 - READY", new Vector2(150, 400), startColor);
                    spriteBatch.DrawString(spriteFont2, "Player 2 - Press START", new Vector2(150, 450), startColor);
                    spriteBatch.DrawString(spriteFont2, "PRESS 'A' TO BEGIN", new Vector2(150, 500), startColor);
                }
                if (playersSelected == 2)
                {
                    spriteBatch.DrawString(spriteFont2, "Player 1 - READY", new Vector2(152, 402), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 2 - READY", new Vector2(152, 452), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "PRESS 'A' TO BEGIN", new Vector2(152, 502), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 1 - READY", new Vector2(150, 400), startColor);
                    spriteBatch.DrawString(spriteFont2, "Player 2 - READY", new Vector2(150, 450), startColor);
                    spriteBatch.DrawString(spriteFont2, "PRESS 'A' TO BEGIN", new Vector2(150, 500), startColor);
                }

                spriteBatch.Draw(TEXborder, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.End();
            }
            // The tutorial video is drawn inset 200 pixels from each side and 100 from the top and
            // bottom, with the skip prompt below it.
            if (GameState == "Instructions") //draw instruction screen
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                if (videoPlayer2.State == MediaState.Playing) { spriteBatch.Draw(videoPlayer2.GetTexture(), new Rectangle(200, 100, screenWidth - 400, screenHeight - 200), Color.White); }
                spriteBatch.DrawString(spriteFont1, "Press START to skip Tutorial", new Vector2(screenWidth / 2 - 215, screenHeight - 145), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont1, "Press START to skip Tutorial", new Vector2(screenWidth / 2 - 220, screenHeight - 150), startColor);
                spriteBatch.End();
            }
            // Pain Dealt shows each player's personal score: 10 per enemy tank hit and 20 per
            // fighter hit. SCORE repeats the shared team score in each column. The second column
            // appears only in two-player games.
            if (GameState == "Statistics")//draw statistics screen
            {
                spriteBatch.Begin();
                if (videoPlayer.State == MediaState.Playing) { spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.DarkRed); }
                spriteBatch.Draw(TEXlogo, new Vector2(130, 150), Color.Red);
                spriteBatch.DrawString(spriteFont2, "STATISTICS", new Vector2(152, 352), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "STATISTICS", new Vector2(150, 350), Color.Yellow);
                spriteBatch.DrawString(spriteFont2, "Player 1", new Vector2(452, 352), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Player 1", new Vector2(450, 350), Color.Yellow);
                if (players > 1)
                {
                    spriteBatch.DrawString(spriteFont2, "Player 2", new Vector2(632, 352), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "Player 2", new Vector2(630, 350), Color.Yellow);
                }
                spriteBatch.DrawString(spriteFont2, "Shots Fired", new Vector2(152, 402), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Shots Fired", new Vector2(150, 400), Color.White);
                spriteBatch.DrawString(spriteFont2, "Mines Layed", new Vector2(152, 452), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Mines Layed", new Vector2(150, 450), Color.White);
                spriteBatch.DrawString(spriteFont2, "Pain Dealt", new Vector2(152, 502), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Pain Dealt", new Vector2(150, 500), Color.White);
                spriteBatch.DrawString(spriteFont2, "SCORE", new Vector2(152, 552), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "SCORE", new Vector2(150, 550), Color.White);
                spriteBatch.DrawString(spriteFont2, "Press A to Continue", new Vector2(452, 602), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "Press A to Continue", new Vector2(450, 600), startColor);
                spriteBatch.DrawString(spriteFont2, "" + player1.shotsFired, new Vector2(452, 402), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "" + player1.shotsFired, new Vector2(450, 400), Color.White);
                spriteBatch.DrawString(spriteFont2, "" + player1.minesLayed, new Vector2(452, 452), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "" + player1.minesLayed, new Vector2(450, 450), Color.White);
                spriteBatch.DrawString(spriteFont2, "" + player1.score, new Vector2(452, 502), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "" + player1.score, new Vector2(450, 500), Color.White);
                spriteBatch.DrawString(spriteFont2, "" + score, new Vector2(452, 552), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(spriteFont2, "" + score, new Vector2(450, 550), Color.White);
                if (players > 1)
                {
                    spriteBatch.DrawString(spriteFont2, "" + player2.shotsFired, new Vector2(632, 402), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "" + player2.shotsFired, new Vector2(630, 400), Color.White);
                    spriteBatch.DrawString(spriteFont2, "" + player2.minesLayed, new Vector2(632, 452), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "" + player2.minesLayed, new Vector2(630, 450), Color.White);
                    spriteBatch.DrawString(spriteFont2, "" + player2.score, new Vector2(632, 502), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "" + player2.score, new Vector2(630, 500), Color.White);
                    spriteBatch.DrawString(spriteFont2, "" + score, new Vector2(632, 552), new Color(0, 0, 0, 200));
                    spriteBatch.DrawString(spriteFont2, "" + score, new Vector2(630, 550), Color.White);
                }
                spriteBatch.Draw(TEXborder, new Rectangle(0, 0, screenWidth, screenHeight), Color.Red); 
                spriteBatch.End();
            }
            // Credit lines sit at fixed 50-pixel steps below textHeight, with empty strings as
            // spacers, so the whole block scrolls together as Update lowers textHeight.
            if (GameState == "Wingame") //draw screen for a winning game (They just sit through the credits)
            {
                spriteBatch.Begin();
                if (videoPlayer.State == MediaState.Playing) { spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.Green); }
                spriteBatch.DrawString(spriteFont2, "Congratulations! The enemy is retreating! You have successfully", new Vector2(100, textHeight), Color.White);
                spriteBatch.DrawString(spriteFont2, "pushed back the hostile enemy forces. It'll be a few months", new Vector2(100, textHeight + 50), Color.White);
                spriteBatch.DrawString(spriteFont2, "before they try mess with you again... I sense a sequel coming!", new Vector2(100, textHeight + 100), Color.White);
                spriteBatch.DrawString(spriteFont2, "Now it's time for a little rest...                 ", new Vector2(100, textHeight + 150), Color.White);
                spriteBatch.DrawString(spriteFont2, "", new Vector2(100, textHeight + 200), Color.White);
                spriteBatch.DrawString(spriteFont2, "Thank you for purchasing our game, it is support from people", new Vector2(100, textHeight + 250), Color.White);
                spriteBatch.DrawString(spriteFont2, "like you that allow us to continually strive to create better", new Vector2(100, textHeight + 300), Color.White);
                spriteBatch.DrawString(spriteFont2, "games. If you looking for more quality Indie games checkout", new Vector2(100, textHeight + 350), Color.White);
                spriteBatch.DrawString(spriteFont2, "some of our other Indie game titles - including, 'The Flow',", new Vector2(100, textHeight + 400), Color.White);
                spriteBatch.DrawString(spriteFont2, "'Ultimate Drums', and 'Project Zero'.", new Vector2(100, textHeight + 450), Color.White);
                spriteBatch.DrawString(spriteFont2, "", new Vector2(100, textHeight + 500), Color.White);
                spriteBatch.DrawString(spriteFont2, "Now for the credits...", new Vector2(100, textHeight + 550), Color.White);
                spriteBatch.DrawString(spriteFont2, "Everything done by me.. That is, Jordan Fielding.", new Vector2(100, textHeight + 600), Color.White);
                spriteBatch.DrawString(spriteFont2, "Except of course the title track - 'Surviving September' used", new Vector2(100, textHeight + 650), Color.White);
                spriteBatch.DrawString(spriteFont2, "with permission from 'Heroes Wear Red'. If you enjoyed their", new Vector2(100, textHeight + 700), Color.White);
                spriteBatch.DrawString(spriteFont2, "music, you can purchase their full album from", new Vector2(100, textHeight + 750), Color.White);
                spriteBatch.DrawString(spriteFont2, "www.HeroesWearRed.com.", new Vector2(100, textHeight + 800), Color.White);
                spriteBatch.DrawString(spriteFont2, "Until next time...", new Vector2(100, textHeight + 950), Color.White);
                spriteBatch.Draw(TEXborder, new Rectangle(0, 0, screenWidth, screenHeight), Color.Green); 
                spriteBatch.End();
            }
            // The curtain is drawn last in every state, and into rTarg when bloom is on, so it
            // also fades the picture that feeds the bloom pass.
            spriteBatch.Begin();
            spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);//screen fader
            spriteBatch.End();
            //lightbloom
            if (bloom == true)
            {
                // Switches to the small bloom target and its matching depth buffer, and clears it
                // before the scene is shrunk into it.
                GraphicsDevice.DepthStencilBuffer = bloomDepth;
                GraphicsDevice.SetRenderTarget(0, bloomTarg);
                GraphicsDevice.Clear(Color.Black);
                // mag, alpha and hirange are parameters of the bloomatic effect. The alpha value
                // cos(alphaFrame) * 0.3 + 0.3 always lies between 0 and 0.6, and it is 0.6 when
                // alphaFrame is 0.
                bloomatic.Parameters["mag"].SetValue(0.01f);
                bloomatic.Parameters["alpha"].SetValue((float)(Math.Cos(alphaFrame) * 0.3 + 0.3));
                bloomatic.Parameters["hirange"].SetValue(HiRange);
                // The effect's first pass wraps a SpriteBatch with blending off. That batch
                // shrinks the screenWidth by 768 region of rTarg into the 256 by 256 bloomTarg.
                bloomatic.Begin();
                spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                EffectPass pass = bloomatic.CurrentTechnique.Passes[0];
                pass.Begin();
                spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, 256, 256), new Rectangle(0, 0, screenWidth, 768), Color.White);
                pass.End();
                spriteBatch.End();
                bloomatic.End();
                // Rebinds the saved depth buffer and the back buffer; the two draws below need
                // them.
                GraphicsDevice.DepthStencilBuffer = old;
                GraphicsDevice.SetRenderTarget(0, null);

                // First copies the scene itself to the back buffer. Then the effect output is
                // stretched back to full size with additive blending, so it only brightens the
                // picture.
                spriteBatch.Begin();
                spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, screenWidth, 768), new Rectangle(0, 0, screenWidth, 768), Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.Additive);
                spriteBatch.Draw(bloomTarg.GetTexture(), new Rectangle(0, 0, screenWidth, 768), Color.White);
                spriteBatch.End();
            }
            base.Draw(gameTime);
        }

        /// <summary>
        /// Queues an arrow marker for player 1 or 2. updateMessage animates it and expires it, and
        /// Draw places it at that player's position each frame.
        /// </summary>
        public void newMessage(int playerMsg)
        {
            message = new Message();
            message.player = playerMsg;
            myMessageList.Add(message);
        }
        /// <summary>
        /// Advances each arrow marker and removes it once durationTimer passes durationThreshold.
        /// </summary>
        public void updateMessage()
        {
            foreach (Message message in myMessageList)
            {
                // The offset steps from 0 to 50 and jumps back to 0, so the arrow repeatedly
                // slides 50 units along Y and restarts.
                message.offset++; if (message.offset > 50) message.offset = 0;
                message.durationTimer++;
                if (message.durationTimer > message.durationThreshold) myMessageDeleteList.Add(message);
            }
            foreach (Message message in myMessageDeleteList) myMessageList.Remove(message);
            myMessageDeleteList.Clear();
        }
        /// <summary>
        /// Pop-up words grow by 0.02 scale and lose 2 alpha per frame until they fade out.
        /// </summary>
        public void updateTextMessages()
        {
            foreach (Message message in myTextMessageList)
            {
                message.textScale += 0.02f;
                message.textColor.A -= 2;
                // Removing at 1 or less catches both odd and even starting alphas before the byte
                // could wrap past 0, since removal happens in this same call.
                if (message.textColor.A <= 1) myTextMessageDeleteList.Add(message);
            }
            foreach (Message message in myTextMessageDeleteList) myTextMessageList.Remove(message);
            myTextMessageDeleteList.Clear();
        }
        /// <summary>
        /// Rolls the per-frame spawn chance. On a hit, it picks one map edge, announces it by
        /// speech and creates number - 1 enemy tanks there with random type, behaviour, first
        /// target and engagement distances.
        /// </summary>
        public void newTank(int number)
        {
            // Next(0, enemySpawnRate) returns 0 to enemySpawnRate - 1, so matching 1 is a 1 in 900
            // chance per frame at the starting rate.
            int randomSpawner = randomizer.Next(0, enemySpawnRate);
            if (randomSpawner == 1)
            {
                // Next(0, 4) gives 0 to 3: north, south, west or east. The same value chooses both
                // the speech clip and the spawn line.
                int spawn = randomizer.Next(0, 4);
                if (spawn == 0) SPEECHenemyNorth.Play();
                if (spawn == 1) SPEECHenemySouth.Play();
                if (spawn == 2) SPEECHenemyWest.Play();
                if (spawn == 3) SPEECHenemyEast.Play();
                // The loop runs from 1 while i < number, so newTank(2) creates exactly one tank.
                for (int i = 1; i < number; i++)
                {
                    enemyTank = new EnemyTank();
                    if (spawn == 0)//north
                    {
                        enemyTank.position.X = randomizer.Next(-2200, 2200);
                        enemyTank.position.Y = -2200;
                    }
                    if (spawn == 1)//south
                    {
                        enemyTank.position.X = randomizer.Next(-2200, 2200);
                        enemyTank.position.Y = 2200;
                    }
                    if (spawn == 2)//west
                    {
                        enemyTank.position.X = -2200;
                        enemyTank.position.Y = randomizer.Next(-2200, 2200);
                    }
                    if (spawn == 3)//east
                    {
                        enemyTank.position.X = 2200;
                        enemyTank.position.Y = randomizer.Next(-2200, 2200);
                    }
                    // Type 1, the cannon tank, gets 200 health and type 2, the rocket tank, 150:
                    // four or three player hits at 50 each. decision 1 tanks fire at nearby
                    // players while driving and turn on whoever shoots them. target 1 to 7 picks
                    // player one, player two or generators 1 to 5.
                    enemyTank.type = randomizer.Next(1, 3);
                    if (enemyTank.type == 1) enemyTank.health = 200;
                    if (enemyTank.type ==2) enemyTank.health = 150;
                    enemyTank.decision = randomizer.Next(1, 3);
                    enemyTank.target = randomizer.Next(1, 8);
                    // Stop distance (400 to 499) is always below chase distance (500 to 699). A
                    // tank halts inside the first and only drives on once the target is beyond the
                    // second, so small target movements do not toggle it.
                    enemyTank.chaseDistance = randomizer.Next(500, 700);
                    enemyTank.stopDistance = randomizer.Next(400, 500);
                    myEnemyTankList.Add(enemyTank);
                }
            }
        }
        /// <summary>
        /// For each enemy tank: retarget on contact, bounce players that touch it, fix a target
        /// that is dead, then either drive toward the target or hold and shoot at it. Tanks at 0
        /// health explode and are queued for removal, which happens after the loop.
        /// </summary>
        public void updateEnemyTanks()
        {
            foreach (EnemyTank enemyTank in myEnemyTankList)
            {
                // A living player within 80 units becomes the target. Player two is checked
                // second, so when both are that close, player two wins.
                if (player1.isAlive == true && Vector2.Distance(enemyTank.position, player1.position) < 80)
                {
                    enemyTank.target = 1;
                }
                if (player2.isAlive == true && Vector2.Distance(enemyTank.position, player2.position) < 80)
                {
                    enemyTank.target = 2;
                }
                // A player within 35 units on both axes has its speed negated, pushing it back
                // out. This is checked every frame for every tank.
                if (player1.position.X > enemyTank.position.X - 35 && player1.position.X < enemyTank.position.X + 35)
                {
                    if (player1.position.Y > enemyTank.position.Y - 35 && player1.position.Y < enemyTank.position.Y + 35)
                    {
                        player1.speed = (-player1.speed);
                    }
                }
                if (player2.position.X > enemyTank.position.X - 35 && player2.position.X < enemyTank.position.X + 35)
                {
                    if (player2.position.Y > enemyTank.position.Y - 35 && player2.position.Y < enemyTank.position.Y + 35)
                    {
                        player2.speed = (-player2.speed);
                    }
                }
                // The checks run in order 1 to 7, so a dead target advances through the list in
                // one pass. Example: target 1 with player one dead becomes 2; with player two also
                // dead it becomes 3, and so on. Target 7 with generator five dead becomes 8, which
                // matches no position this frame and is wrapped to 1 on the next call.
                if (enemyTank.target > 7) enemyTank.target = 1;
                if (enemyTank.target == 1 && player1.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 2 && player2.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 3 && generator1.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 4 && generator2.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 5 && generator3.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 6 && generator4.isAlive == false) enemyTank.target++;
                if (enemyTank.target == 7 && generator5.isAlive == false) enemyTank.target++;
                // Copies the position of the chosen target. When target is 8, none of these lines
                // match and the previous position is kept.
                if (enemyTank.target == 1) enemyTank.currentTargetPos = player1.position;
                if (enemyTank.target == 2) enemyTank.currentTargetPos = player2.position;
                if (enemyTank.target == 3) enemyTank.currentTargetPos = generator1.position;
                if (enemyTank.target == 4) enemyTank.currentTargetPos = generator2.position;
                if (enemyTank.target == 5) enemyTank.currentTargetPos = generator3.position;
                if (enemyTank.target == 6) enemyTank.currentTargetPos = generator4.position;
                if (enemyTank.target == 7) enemyTank.currentTargetPos = generator5.position;
                // Turns the hull straight at the target and drives speed units along it.
                if (enemyTank.AI == "Travelling")
                {
                    Vector2 difference;
                    difference = enemyTank.currentTargetPos - enemyTank.position;
                    enemyTank.tankRotation = (float)Math.Atan2(difference.Y, difference.X);
                    enemyTank.position.X = enemyTank.position.X + (float)Math.Cos(enemyTank.tankRotation) * enemyTank.speed;
                    enemyTank.position.Y = enemyTank.position.Y + (float)Math.Sin(enemyTank.tankRotation) * enemyTank.speed;
                    // Once inside stopDistance the tank switches to Attacking and stops moving
                    // from the next frame on.
                    if (Vector2.Distance(enemyTank.currentTargetPos, enemyTank.position) < enemyTank.stopDistance) enemyTank.AI = "Attacking";
                    // decision 1 tanks also shoot at any living player within 200 units while
                    // driving.
                    if (enemyTank.decision == 1)
                    {
                        if (player1.isAlive == true && Vector2.Distance(player1.position, enemyTank.position) < 200)
                        {
                            difference = player1.position - enemyTank.position;
                            enemyTank.cannonRotation = (float)Math.Atan2(difference.Y, difference.X);
                            // The timer is shared between the two player checks, so with both
                            // players in range it advances twice per frame and the tank fires
                            // twice as often.
                            enemyTank.fireTimer++;
                            if (enemyTank.fireTimer > enemyTank.fireThreshold)
                            {
                                enemyTank.fireTimer = 0;
                                bullet = new Bullet();
                                bullet.position = enemyTank.position;
                                if (enemyTank.type == 1)
                                {
                                    bullet.rotation = enemyTank.cannonRotation;
                                    FXcannon.Play();
                                    bullet.source = "CannonTank";
                                }
                                if (enemyTank.type == 2)
                                {
                                    // Type 2 launches a rocket along the hull heading, starting at
                                    // speed 0.2; updateEnemyBullet then speeds it up every frame.
                                    // Type 1 fires a shell along the turret angle at the default
                                    // Bullet speed.
                                    bullet.speed = 0.2f;
                                    bullet.rotation = enemyTank.tankRotation;
                                    FXmissileLaunch.Play();
                                    bullet.source = "RocketTank";
                                }
                                myEnemyBulletList.Add(bullet);
                            }
                        }
                        if (player2.isAlive == true && Vector2.Distance(player2.position, enemyTank.position) < 200)
                        {
                            difference = player2.position - enemyTank.position;
                            enemyTank.cannonRotation = (float)Math.Atan2(difference.Y, difference.X);
                            enemyTank.fireTimer++;
                            if (enemyTank.fireTimer > enemyTank.fireThreshold)
                            {
                                enemyTank.fireTimer = 0;
                                bullet = new Bullet();
                                bullet.position = enemyTank.position;
                                if (enemyTank.type == 1)
                                {
                                    bullet.rotation = enemyTank.cannonRotation;
                                    FXcannon.Play();
                                    bullet.source = "CannonTank";
                                }
                                if (enemyTank.type == 2)
                                {
                                    bullet.speed = 0.2f;
                                    bullet.rotation = enemyTank.tankRotation;
                                    FXmissileLaunch.Play();
                                    bullet.source = "RocketTank";
                                }
                                myEnemyBulletList.Add(bullet);
                            }
                        }
                    }
                }
                // Holds position and aims. Type 1 turns its turret and type 2 turns its whole hull
                // toward the target. Once the target is farther than chaseDistance, the tank goes
                // back to Travelling.
                if (enemyTank.AI == "Attacking")
                {
                    Vector2 difference;
                    if (enemyTank.type == 1)
                    {
                        difference = enemyTank.currentTargetPos - enemyTank.position;
                        enemyTank.cannonRotation = (float)Math.Atan2(difference.Y, difference.X);
                        if (Vector2.Distance(enemyTank.currentTargetPos, enemyTank.position) > enemyTank.chaseDistance) enemyTank.AI = "Travelling";
                    }
                    if (enemyTank.type == 2)
                    {
                        difference = enemyTank.currentTargetPos - enemyTank.position;
                        enemyTank.tankRotation = (float)Math.Atan2(difference.Y, difference.X);
                        if (Vector2.Distance(enemyTank.currentTargetPos, enemyTank.position) > enemyTank.chaseDistance) enemyTank.AI = "Travelling";
                    }
                    // Fires every fireThreshold + 1 frames while attacking, whatever the distance,
                    // as long as the tank stays in this state.
                    enemyTank.fireTimer++;
                    if (enemyTank.fireTimer > enemyTank.fireThreshold)
                    {
                        enemyTank.fireTimer = 0;
                        bullet = new Bullet();
                        bullet.position = enemyTank.position;
                        if (enemyTank.type == 1)
                         {
                             bullet.rotation = enemyTank.cannonRotation;
                             FXcannon.Play();
                             bullet.source = "CannonTank";
                         }
                        if (enemyTank.type == 2)
                        {
                            bullet.speed = 0.2f;
                            bullet.rotation = enemyTank.tankRotation;
                            FXmissileLaunch.Play();
                            bullet.source = "RocketTank";
                        }
                        myEnemyBulletList.Add(bullet);
                    }
                }
                // A dead tank also sets off any player mine within 75 units, queuing it into
                // myMineDeleteList for updateMines to remove later this frame.
                if (enemyTank.health <= 0)
                {
                    foreach (Mine myMine in myMineList)
                    {
                        if (Vector2.Distance(enemyTank.position, myMine.position) < 75)
                        {
                            explosion = new Explosion();
                            explosion.frame = 3;
                            explosion.type = 2;
                            explosion.position = myMine.position;
                            myExplosionList.Add(explosion);
                            myMineDeleteList.Add(myMine);
                        }
                    }
                    // The multiplier rises before it is added, so the first kill in a streak
                    // scores 1, the second 2 and so on.
                    scoreMultiplier++;
                    score += scoreMultiplier;
                    explosion = new Explosion();
                    explosion.position = enemyTank.position;
                    explosion.frame = 3;
                    explosion.type = 2;
                    explosion.scale = 1;
                    myExplosionList.Add(explosion);
                    myEnemyTankDeleteList.Add(enemyTank);
                    charred = new Charred();
                    charred.color.A = 150;
                    charred.position = enemyTank.position;
                    charred.rotation = enemyTank.tankRotation;
                    myCharredList.Add(charred);
                }
                enemyTank.lastPosition = enemyTank.position;
            }
            // Removal happens after the loop because a List cannot change while a foreach is
            // walking it.
            foreach (EnemyTank enemyTank in myEnemyTankDeleteList)
            {
                myEnemyTankList.Remove(enemyTank);
            }
            myEnemyTankDeleteList.Clear();
        }
        /// <summary>
        /// Moves player shells, trails smoke, expires them by age and applies hits to enemy tanks.
        /// The delete list it flushes at the end also holds shells that updateFighters queued
        /// earlier in the frame.
        /// </summary>
        public void updateBullet()
        {
            foreach (Bullet bullet in myBulletList)
            {
                if (player1.isAlive == true)
                {
                    if (Vector2.Distance(bullet.position, player1.position) < 100)
                    {
                        player1.color = Color.Yellow;
                    }
                    else player1.color = Color.White;
                }
                if (player2.isAlive == true)
                {
                    if (Vector2.Distance(bullet.position, player2.position) < 100)
                    {
                        player2.color = Color.Yellow;
                    }
                    else player2.color = Color.White;
                }
                // Advances the shell speed units along its rotation in radians, the same movement
                // rule that tanks and fighters use.
                bullet.position.X = bullet.position.X + (float)Math.Cos(bullet.rotation) * bullet.speed;
                bullet.position.Y = bullet.position.Y + (float)Math.Sin(bullet.rotation) * bullet.speed;
                // Shells expire after lifeThreshold frames even if they hit nothing.
                bullet.life++;
                if (bullet.life > bullet.lifeThreshold) myBulletDeleteList.Add(bullet);
                // Every shell leaves one smoke puff per frame. The puff's rotation is a random
                // whole number from 0 to 9 radians.
                smoke = new Smoke();
                smoke.position = bullet.position;
                smoke.rotation = randomizer.Next(0, 10);
                mySmokeList.Add(smoke);
                if (myEnemyTankList.Count > 0)
                {
                    // The hit box is ±25 units on both axes. The shell keeps being tested against
                    // the remaining tanks in the same frame, so overlapping tanks can all be hit
                    // by one shell.
                    foreach (EnemyTank enemyTank in myEnemyTankList)
                    {
                        if (bullet.position.X > enemyTank.position.X - 25 && bullet.position.X < enemyTank.position.X + 25)
                        {
                            if (bullet.position.Y > enemyTank.position.Y - 25 && bullet.position.Y < enemyTank.position.Y + 25)
                            {
                                FXexplosion.Play();
                                explosion = new Explosion();
                                explosion.position = bullet.position;
                                explosion.frame = 3;
                                explosion.type = 2;
                                explosion.scale = 0.5f;
                                myExplosionList.Add(explosion);
                                myBulletDeleteList.Add(bullet);
                                if (bullet.source == "Player1") player1.score += 10;
                                if (bullet.source == "Player2") player2.score += 10;
                                // decision 1 tanks turn on whichever player shot them.
                                if (enemyTank.decision == 1)
                                {
                                    if (bullet.source == "Player1")
                                    {
                                        enemyTank.target = 1;
                                    }
                                    if (bullet.source == "Player2")
                                    {
                                        enemyTank.target = 2;
                                    }
                                }
                                    // Each hit removes 50 health. The tank only explodes on the
                                    // next frame's updateEnemyTanks pass.
                                    enemyTank.health -= 50;
                            }
                        }
                    }
                }
            }
            // This flushes shells removed here and shells that updateFighters queued earlier in
            // the same frame.
            foreach (Bullet bullet in myBulletDeleteList) myBulletList.Remove(bullet);
            myBulletDeleteList.Clear();
        }
        /// <summary>
        /// Moves enemy shells and rockets, trails smoke, expires them by age and applies hits to
        /// living players. The delete list it flushes also holds shots that updateGenerator queued.
        /// </summary>
        public void updateEnemyBullet()
        {
            foreach (Bullet myBullet in myEnemyBulletList)
            {
                // Rockets gain 0.2 speed every frame. One launched at 0.2 moves 0.4 on its first
                // update, 0.6 on the next, and covers about 2 units in four frames. Shells keep
                // their speed.
                if (myBullet.source == "RocketTank") myBullet.speed = myBullet.speed + 0.2f;
                myBullet.position.X = myBullet.position.X + (float)Math.Cos(myBullet.rotation) * myBullet.speed;
                myBullet.position.Y = myBullet.position.Y + (float)Math.Sin(myBullet.rotation) * myBullet.speed;
                myBullet.life++;
                if (myBullet.life > myBullet.lifeThreshold) myEnemyBulletDeleteList.Add(myBullet);
                smoke = new Smoke();
                smoke.position = myBullet.position;
                smoke.rotation = randomizer.Next(0, 10);
                mySmokeList.Add(smoke);
                // The hit box is ±25 units. A shot hitting both overlapping players damages both
                // and is queued twice.
                if (player1.isAlive == true)
                {
                    if (myBullet.position.X > player1.position.X - 25 && myBullet.position.X < player1.position.X + 25)
                    {
                        if (myBullet.position.Y > player1.position.Y - 25 && myBullet.position.Y < player1.position.Y + 25)
                        {
                            FXexplosion.Play();
                            // Shells cost 10 health and rockets 20. A tank starting at 80 survives
                            // 7 shells or 3 rockets.
                            if (myBullet.source == "CannonTank") player1.health -= 10;
                            if (myBullet.source == "RocketTank") player1.health -= 20;
                            // Any hit on a player breaks the kill streak.
                            scoreMultiplier = 0;
                            explosion = new Explosion();
                            explosion.position = myBullet.position;
                            explosion.frame = 3;
                            explosion.type = 2;
                            explosion.scale = 0.5f;
                            myExplosionList.Add(explosion);
                            myEnemyBulletDeleteList.Add(myBullet);
                        }
                    }
                }
                if (player2.isAlive == true)
                {
                    if (myBullet.position.X > player2.position.X - 25 && myBullet.position.X < player2.position.X + 25)
                    {
                        if (myBullet.position.Y > player2.position.Y - 25 && myBullet.position.Y < player2.position.Y + 25)
                        {
                            FXexplosion.Play();
                            if (myBullet.source == "CannonTank") player2.health -= 10;
                            if (myBullet.source == "RocketTank") player2.health -= 20;
                            scoreMultiplier = 0;
                            explosion = new Explosion();
                            explosion.position = myBullet.position;
                            explosion.frame = 3;
                            explosion.type = 2;
                            explosion.scale = 0.5f;
                            myExplosionList.Add(explosion);
                            myEnemyBulletDeleteList.Add(myBullet);
                        }
                    }
                }
            }
            // This flushes shots removed here and shots that updateGenerator queued earlier in the
            // same frame.
            foreach (Bullet myBullet in myEnemyBulletDeleteList) myEnemyBulletList.Remove(myBullet);
            myEnemyBulletDeleteList.Clear();
        }
        /// <summary>
        /// Fades and grows every smoke puff and its shadow.
        /// </summary>
        public void updateSmoke()
        {
            foreach (Smoke smoke in mySmokeList)
            {
                smoke.color.A -= 2;
                // The shadow fades at half the rate of the puff and is clamped to 1 once it would
                // drop below 5, so its byte alpha never wraps.
                smoke.shadow.A -= 1; if (smoke.shadow.A < 5) smoke.shadow.A = 1;
                smoke.scale += 0.01f;
                // Removing at 3 or less catches both parities of a 2-per-frame fade before the
                // byte could wrap.
                if (smoke.color.A <= 3) mySmokeDeleteList.Add(smoke);
            }
            foreach (Smoke smokeDelete in mySmokeDeleteList) mySmokeList.Remove(smokeDelete);
            mySmokeDeleteList.Clear();
        }
        /// <summary>
        /// Steps every explosion through its animation frames and fades it slightly.
        /// </summary>
        public void updateExplosion()
        {
            foreach (Explosion explosion in myExplosionList)
            {
                // Frame 3 is the first frame of every explosion, so each explosion, anywhere on
                // the map, triggers 20 frames of left-motor rumble on each living player's pad.
                // Only D and L are set, so the right motor keeps its last stored strength.
                if (explosion.frame == 3)
                {
                    if (player1.isAlive == true)
                    {
                        vibrationD1 = 20;
                        vibrationL1 = 50;
                    }
                    if (player2.isAlive == true)
                    {
                        vibrationD2 = 20;
                        vibrationL2 = 50;
                    }
                }
                // Frames run from 3 up to 110, about 108 frames, and alpha drops by 1 per frame
                // over that span.
                explosion.frame++;
                explosion.color.A -= 1;
                // Removal happens in the same call the frame reaches 111, so Draw never indexes
                // TEXricochet[111], which would be out of range for its 111-element array.
                if (explosion.type == 2 && explosion.frame > 110) myExplosionDeleteList.Add(explosion);
            }
            foreach (Explosion myExplosionDelete in myExplosionDeleteList) myExplosionList.Remove(myExplosionDelete);
            myExplosionDeleteList.Clear();
        }
        /// <summary>
        /// Scorch marks stay fully visible for lifeThreshold frames, then lose 1 alpha per frame
        /// and are removed at alpha 1 or less.
        /// </summary>
        public void updateChars()
        {
            foreach (Charred chars in myCharredList)
            {
                chars.life++;
                if (chars.life >= chars.lifeThreshold)
                {
                    chars.color.A -= 1;
                    if (chars.color.A <= 1) myCharredDeleteList.Add(chars);
                }
            }
            foreach (Charred charsDelete in myCharredDeleteList) myCharredList.Remove(charsDelete);
            myCharredDeleteList.Clear();
        }
        /// <summary>
        /// Track marks last lifeThreshold frames, then fade by 1 alpha per frame until they are
        /// removed.
        /// </summary>
        public void updateTracks()
        {
            foreach (Tracks track in myTracksList)
            {
                track.life++;
                if (track.life > track.lifeThreshold)
                {
                    track.color.A -= 1;
                    if (track.color.A <= 1) myTracksDeleteList.Add(track);
                }
            }
            foreach (Tracks trackDelete in myTracksDeleteList) myTracksList.Remove(trackDelete);
            myTracksDeleteList.Clear();
        }
        /// <summary>
        /// Animates the repair bay lights and heals any living, damaged player parked on the pad.
        /// Healing scales with the number of living generators.
        /// </summary>
        public void updateRepairBay()
        {
            foreach (RepairBay myRepairBay in myRepairBayList)
            {
                // The lights advance one frame every threshold calls and cycle from 1 to 7, the
                // frames that LoadContent loads.
                myRepairBay.timer++;
                if (myRepairBay.timer >= myRepairBay.threshold)
                {
                    myRepairBay.timer = 0;
                    myRepairBay.frame++;
                    if (myRepairBay.frame > 7) myRepairBay.frame = 1;
                }
                // The repair zone is ±50 units around the bay. The player must be alive and below
                // 100 health.
                if (player1.position.X > myRepairBay.position.X - 50 && player1.position.X < myRepairBay.position.X + 50 && player1.position.Y > myRepairBay.position.Y - 50 && player1.position.Y < myRepairBay.position.Y + 50 && player1.health < 100 && player1.isAlive == true)
                {
                    if (player1.isAlive == true)
                    {
                        myRepairBay.repairOne = true;
                        // startMessage1 makes the repair speech play once per visit rather than
                        // every frame.
                        if (myRepairBay.startMessage1 == false && myRepairBay.repairOne == true)
                        {
                            SPEECHrepairSequence.Play();
                            myRepairBay.startMessage1 = true;
                        }
                    }
                }
                else
                {
                    // Leaving the pad, reaching full health or dying clears both flags, so the
                    // next visit plays the speech again.
                    myRepairBay.repairOne = false;
                    myRepairBay.startMessage1 = false;
                }
                if (player2.position.X > myRepairBay.position.X - 50 && player2.position.X < myRepairBay.position.X + 50 && player2.position.Y > myRepairBay.position.Y - 50 && player2.position.Y < myRepairBay.position.Y + 50 && player2.health < 100 && player2.isAlive == true)
                {
                    if (player2.isAlive == true)
                    {
                        myRepairBay.repairTwo = true;
                        if (myRepairBay.startMessage2 == false && myRepairBay.repairTwo == true)
                        {
                            SPEECHrepairSequence.Play();
                            myRepairBay.startMessage2 = true;
                        }
                    }
                }
                else
                {
                    myRepairBay.repairTwo = false;
                    myRepairBay.startMessage2 = false;
                }
                // Every repairSpeed frames the player gains 1 health per living generator.
                // Example: with three generators alive, health goes 80, 83, 86 and so on.
                if (myRepairBay.repairOne == true)
                {
                    myRepairBay.arrowColor = Color.Orange;
                    myRepairBay.repairTimer1++;
                    if (myRepairBay.repairTimer1 >= myRepairBay.repairSpeed)
                    {
                        // With all generators destroyed there is no healing, and the timer is not
                        // reset.
                        if (generator1.isAlive == true || generator2.isAlive == true || generator3.isAlive == true || generator4.isAlive == true || generator5.isAlive == true)
                        {
                            myRepairBay.repairTimer1 = 0;
                            if (generator1.isAlive == true) player1.health += 1;
                            if (generator2.isAlive == true) player1.health += 1;
                            if (generator3.isAlive == true) player1.health += 1;
                            if (generator4.isAlive == true) player1.health += 1;
                            if (generator5.isAlive == true) player1.health += 1;
                            // The overshoot is clamped: with five generators alive, 98 becomes 103
                            // and then 100. The next frame fails the health < 100 test, which ends
                            // the repair.
                            if (player1.health >= 100) { player1.health = 100; FXpowerDown.Play(); SPEECHrepairComplete.Play(); }
                        }
                    }
                }
                if (myRepairBay.repairTwo == true)
                {
                    myRepairBay.arrowColor = Color.Orange;
                    myRepairBay.repairTimer2++;
                    if (myRepairBay.repairTimer2 >= myRepairBay.repairSpeed)
                    {
                        if (generator1.isAlive == true || generator2.isAlive == true || generator3.isAlive == true || generator4.isAlive == true || generator5.isAlive == true)
                        {
                            myRepairBay.repairTimer2 = 0;
                            if (generator1.isAlive == true) player2.health += 1;
                            if (generator2.isAlive == true) player2.health += 1;
                            if (generator3.isAlive == true) player2.health += 1;
                            if (generator4.isAlive == true) player2.health += 1;
                            if (generator5.isAlive == true) player2.health += 1;
                            if (player2.health >= 100) { player2.health = 100; FXpowerDown.Play(); SPEECHrepairComplete.Play(); }
                        }
                    }
                }
                // The arrow turns back to green only when neither player is being repaired.
                if (myRepairBay.repairOne == false && myRepairBay.repairTwo == false)
                {
                    myRepairBay.arrowColor = new Color(0, 255, 0, 255);
                }
            }
        }
        /// <summary>
        /// Spins every generator and, while it is alive, bounces players off it, takes damage from
        /// enemy shots and locks nearby enemy tanks onto it. When its health reaches 0 it is
        /// flagged dead with an explosion and a scorch mark.
        /// </summary>
        public void updateGenerator()
        {
            foreach (Generator myGenerator in myGeneratorList)
            {
                // Rotates the generator top by 0.05 radians per frame, alive or dead.
                myGenerator.rotation += 0.05f;
                // A living generator bounces a player within ±50 units by negating the player's
                // speed.
                if (myGenerator.isAlive == true)
                {
                    if (player1.isAlive == true)
                    {
                        if (player1.position.X > myGenerator.position.X - 50 && player1.position.X < myGenerator.position.X + 50)
                        {
                            if (player1.position.Y > myGenerator.position.Y - 50 && player1.position.Y < myGenerator.position.Y + 50)
                            {
                                player1.speed = (-player1.speed);
                            }
                        }
                    }
                    if (player2.isAlive == true)
                    {
                        if (player2.position.X > myGenerator.position.X - 50 && player2.position.X < myGenerator.position.X + 50)
                        {
                            if (player2.position.Y > myGenerator.position.Y - 50 && player2.position.Y < myGenerator.position.Y + 50)
                            {
                                player2.speed = (-player2.speed);
                            }
                        }
                    }
                }
                // An enemy shot within ±30 units of a living generator costs it 10 health for a
                // shell or 20 for a rocket.
                foreach (Bullet myEnemyBullet in myEnemyBulletList)
                {
                    if (myGenerator.isAlive == true)
                    {
                        if (myEnemyBullet.position.X > myGenerator.position.X - 30 && myEnemyBullet.position.X < myGenerator.position.X + 30)
                        {
                            if (myEnemyBullet.position.Y > myGenerator.position.Y - 30 && myEnemyBullet.position.Y < myGenerator.position.Y + 30)
                            {
                                if (myEnemyBullet.source == "CannonTank") myGenerator.health -= 10;
                                if (myEnemyBullet.source == "RocketTank") myGenerator.health -= 20;
                                FXexplosion.Play();
                                explosion = new Explosion();
                                explosion.position = myEnemyBullet.position;
                                explosion.frame = 3;
                                explosion.type = 2;
                                explosion.scale = 0.4f;
                                myExplosionList.Add(explosion);
                                // Queued into updateEnemyBullet's delete list; updateEnemyBullet
                                // runs after this method and removes the shot.
                                myEnemyBulletDeleteList.Add(myEnemyBullet);
                            }
                        }
                    }
                }
                // An enemy tank within 50 units of a living generator locks onto it and starts
                // attacking. The loop only finds the code i = unitNumber + 2, so generator 1
                // becomes target 3 and generator 5 becomes target 7.
                foreach (EnemyTank myEnemyTank in myEnemyTankList)
                {
                    if (myGenerator.isAlive == true)
                    {
                        for (int i = 3; i < 9; i++)
                        {
                            if (myGenerator.unitNumber + 2 == i)
                            {
                                if (Vector2.Distance(myEnemyTank.position, myGenerator.position) < 50)
                                {
                                    myEnemyTank.target = i;
                                    myEnemyTank.AI = "Attacking";
                                }
                            }
                        }
                    }
                }
                // The isAlive test makes the explosion happen only once, even though health stays
                // at 0 or below afterwards.
                if (myGenerator.health <= 0 && myGenerator.isAlive == true)
                {
                    myGenerator.isAlive = false;
                    explosion = new Explosion();
                    FXexplosion.Play();
                    explosion.position = myGenerator.position;
                    explosion.frame = 3;
                    explosion.type = 2;
                    explosion.scale = 0.8f;
                    myExplosionList.Add(explosion);
                    charred = new Charred();
                    charred.color.A = 150;
                    charred.position = myGenerator.position;
                    charred.rotation = myGenerator.rotation;
                    myCharredList.Add(charred);
                }
            }
            // Flushes myGeneratorDeleteList and clears it.
            foreach (Generator myGeneratorDelete in myGeneratorDeleteList) myGeneratorList.Remove(myGeneratorDelete);
            myGeneratorDeleteList.Clear();
        }
        /// <summary>
        /// Occasionally spawns a power-up somewhere on the map, animates and fades each one, and
        /// grants its effect to a living player who drives over it.
        /// </summary>
        public void updatePickUp()
        {
            // Next(1, 1200) returns 1 to 1199, so a power-up appears with a 1 in 1199 chance per
            // frame.
            int random = randomizer.Next(1, 1200);
            if (random == 1)
            {
                pickUp = new PickUp();
                pickUp.type = randomizer.Next(1, 4);
                // Colours start at alpha 0 so the power-up fades in. Cyan marks super speed,
                // yellow rapid fire and magenta mines.
                if (pickUp.type == 1) pickUp.color = new Color(0, 255, 255, 0);//super speed
                if (pickUp.type == 2) pickUp.color = new Color(255, 255, 0, 0);//rapid fire
                if (pickUp.type == 3) pickUp.color = new Color(255, 0, 255, 0);//mines
                pickUp.position.X = randomizer.Next(-1300, 1300);
                pickUp.position.Y = randomizer.Next(-1300, 1300);
                myPickUpList.Add(pickUp);
            }
            foreach (PickUp myPickUp in myPickUpList)
            {
                // Frames cycle from 100 to 199, the range LoadContent loaded into TEXpickUp.
                myPickUp.frame++;
                if (myPickUp.frame > 199) myPickUp.frame = 100;
                myPickUp.life++;
                // While younger than lifeThreshold, the power-up gains 1 alpha per frame up to
                // 254. Once older, it loses 1 per frame and is removed below 2.
                if (myPickUp.life < myPickUp.lifeThreshold)
                {
                    if (myPickUp.color.A < 254) myPickUp.color.A += 1;
                }
                if (myPickUp.life > myPickUp.lifeThreshold)
                {
                    myPickUp.color.A -= 1;
                    if (myPickUp.color.A < 2) myPickUpDeleteList.Add(myPickUp);
                }
                // The pick-up box is ±25 units.
                if (player1.isAlive == true && player1.position.X > myPickUp.position.X - 25 && player1.position.X < myPickUp.position.X + 25)
                {
                    if (player1.position.Y > myPickUp.position.Y - 25 && player1.position.Y < myPickUp.position.Y + 25)
                    {
                        FXvoxPowerUp.Play();
                        FXpowerUp.Play();
                        message = new Message();
                        // The word numbering differs from the power-up numbering: power-up 2
                        // (rapid fire) shows message 1, power-up 1 (super speed) shows message 2,
                        // and mines show 3.
                        if (myPickUp.type == 2) message.type = 1;
                        if (myPickUp.type == 1) message.type = 2;
                        if (myPickUp.type == 3) message.type = 3;
                        message.textPosition = myPickUp.position;
                        myTextMessageList.Add(message);
                        // A PickUp2 burst animation is left where the power-up was collected.
                        pickUp2 = new PickUp2();
                        pickUp2.position = myPickUp.position;
                        // A pick-up replaces any active power-up and restarts its timer.
                        if (myPickUp.type == 1)
                        {
                            player1.rapidFire = false;
                            player1.superSpeed = true;
                            player1.mineLay = false;
                            player1.powerUpTimer = 0;
                        }
                        if (myPickUp.type == 2)
                        {
                            player1.superSpeed = false;
                            player1.rapidFire = true;
                            player1.mineLay = false;
                            player1.powerUpTimer = 0;
                        }
                        if (myPickUp.type == 3)
                        {
                            player1.superSpeed = false;
                            player1.rapidFire = false;
                            player1.mineLay = true;
                            // The mine power-up starts its timer at 3500 instead of 0, so it ends
                            // 3500 frames sooner than the others. If powerUpThreshold is 3500 or
                            // less, it ends on the next frame.
                            player1.powerUpTimer = 3500;
                        }
                        myPickUp2List.Add(pickUp2);
                        myPickUpDeleteList.Add(myPickUp);
                    }
                }
                // Same as for player one. If both players touch the power-up in the same frame,
                // both receive it.
                if (player2.isAlive == true && player2.position.X > myPickUp.position.X - 25 && player2.position.X < myPickUp.position.X + 25)
                {
                    if (player2.position.Y > myPickUp.position.Y - 25 && player2.position.Y < myPickUp.position.Y + 25)
                    {
                        FXvoxPowerUp.Play();
                        FXpowerUp.Play();
                        message = new Message();
                        if (myPickUp.type == 2) message.type = 1;
                        if (myPickUp.type == 1) message.type = 2;
                        if (myPickUp.type == 3) message.type = 3;
                        message.textPosition = myPickUp.position;
                        myTextMessageList.Add(message);
                        pickUp2 = new PickUp2();
                        pickUp2.position = myPickUp.position;
                        if (myPickUp.type == 1)
                        {
                            player2.rapidFire = false;
                            player2.superSpeed = true;
                            player2.mineLay = false;
                            player2.powerUpTimer = 0;
                        }
                        if (myPickUp.type == 2)
                        {
                            player2.superSpeed = false;
                            player2.rapidFire = true;
                            player2.mineLay = false;
                            player2.powerUpTimer = 0;
                        }
                        if (myPickUp.type == 3)
                        {
                            player2.superSpeed = false;
                            player2.rapidFire = false;
                            player2.mineLay = true;
                            player2.powerUpTimer = 3500;
                        }
                        myPickUp2List.Add(pickUp2);
                        myPickUpDeleteList.Add(myPickUp);
                    }
                }
            }
            foreach (PickUp myPickUp in myPickUpDeleteList) myPickUpList.Remove(myPickUp);
            myPickUpDeleteList.Clear();
        }
        /// <summary>
        /// Plays the collect burst and removes it on the call where its frame reaches 62, before
        /// Draw can read TEXpickUp2[62], which is never loaded.
        /// </summary>
        public void updatePickUp2()
        {
            foreach (PickUp2 myPickUp2 in myPickUp2List)
            {
                myPickUp2.frame++;
                if (myPickUp2.frame == 62) myPickUp2DeleteList.Add(myPickUp2);
            }
            foreach (PickUp2 myPickUp2Delete in myPickUp2DeleteList) myPickUp2List.Remove(myPickUp2Delete);
            myPickUp2DeleteList.Clear();
        }
        /// <summary>
        /// Occasionally launches a wave of one to three fighters from the west, each aimed at a
        /// living player.
        /// </summary>
        public void newFighters()
        {
            // At the starting rate of 900 this is Next(1, 2700), a 1 in 2699 chance per frame. The
            // odds improve as enemySpawnRate drops.
            int randomGen = randomizer.Next(1, enemySpawnRate*3);
            if (randomGen == 1)
            {
                SPEECHincoming.Play();
                // Next(1, 4) gives 1 to 3 fighters. The incoming speech plays once per wave, and
                // the fly-by sound plays once per fighter.
                int randomNumber = randomizer.Next(1, 4);
                for (int i = 1; i <= randomNumber; i++)
                {
                    FXflyBy.Play();
                    fighter = new Fighter();
                    // Both players alive gives a random target of 1 or 2. A dead player one forces
                    // target 2.
                    if (player2.isAlive == true) fighter.target = randomizer.Next(1, 3);
                    else fighter.target = 1;
                    if (player1.isAlive == false) fighter.target = 2;
                    // Fighters start between x = -3000 and -2200, off the western map edge, at a
                    // random y.
                    fighter.position.X = randomizer.Next(-3000, -2200);
                    fighter.position.Y = randomizer.Next(-2200, 2200);
                    myFighterList.Add(fighter);
                }
            }
        }
        /// <summary>
        /// Steers, fires and moves each fighter, applies player shell hits to it and removes
        /// fighters that die or leave the ±3200 area.
        /// </summary>
        public void updateFighters()
        {
            foreach (Fighter myFighter in myFighterList)
            {
                // While coming is true, the fighter turns toward its target player each frame.
                if (myFighter.coming == true)
                {
                    if (myFighter.target == 1)
                    {
                        Vector2 difference;
                        difference = player1.position - myFighter.position;
                        myFighter.rotation = (float)Math.Atan2(difference.Y, difference.X);
                        // Within 350 units it stops homing and keeps its last heading, flying past
                        // and off the map.
                        if (Vector2.Distance(myFighter.position, player1.position) < 350) myFighter.coming = false;
                        // Within 700 units it launches a rocket every bulletThreshold + 1 frames
                        // along its heading.
                        if (Vector2.Distance(myFighter.position, player1.position) < 700)
                        {
                            myFighter.bulletTimer++;
                            if (myFighter.bulletTimer > myFighter.bulletThreshold)
                            {
                                myFighter.bulletTimer = 0;
                                bullet = new Bullet();
                                // Fighter rockets use the RocketTank tag, so they accelerate, look
                                // and hurt like tank rockets: 20 damage to players and generators.
                                bullet.source = "RocketTank";
                                FXmissileLaunch.Play();
                                bullet.speed = 0.2f;
                                bullet.position = myFighter.position;
                                bullet.rotation = myFighter.rotation;
                                myEnemyBulletList.Add(bullet);
                            }
                        }
                    }
                    if (myFighter.target == 2)
                    {
                        Vector2 difference;
                        difference = player2.position - myFighter.position;
                        myFighter.rotation = (float)Math.Atan2(difference.Y, difference.X);
                        if (Vector2.Distance(myFighter.position, player2.position) < 350) myFighter.coming = false;
                        if (Vector2.Distance(myFighter.position, player2.position) < 700)
                        {
                            myFighter.bulletTimer++;
                            if (myFighter.bulletTimer > myFighter.bulletThreshold)
                            {
                                myFighter.bulletTimer = 0;
                                bullet = new Bullet();
                                bullet.source = "RocketTank";
                                bullet.speed = 0.2f;
                                FXmissileLaunch.Play();
                                bullet.position = myFighter.position;
                                bullet.rotation = myFighter.rotation;
                                myEnemyBulletList.Add(bullet);
                            }
                        }
                    }
                }
                // A player shell within ±40 units hits the fighter for 50 damage and earns the
                // shooter 20 personal points.
                foreach (Bullet myBullet in myBulletList)
                {
                    if (myBullet.position.X > myFighter.position.X - 40 && myBullet.position.X < myFighter.position.X + 40)
                    {
                        if (myBullet.position.Y > myFighter.position.Y - 40 && myBullet.position.Y < myFighter.position.Y + 40)
                        {
                            if (myBullet.source == "Player1") player1.score += 20;
                            if (myBullet.source == "Player2") player2.score += 20;
                            myFighter.health -= 50;
                            explosion = new Explosion();
                            explosion.position = myBullet.position;
                            explosion.frame = 3;
                            explosion.type = 2;
                            explosion.scale = 0.8f;
                            FXexplosion.Play();
                            myExplosionList.Add(explosion);
                            // Queued into updateBullet's delete list; updateBullet runs after this
                            // method and removes the shell.
                            myBulletDeleteList.Add(myBullet);
                        }
                    }
                }
                // A dead fighter is worth twice the raised multiplier to the team score: the third
                // kill in a streak adds 6.
                if (myFighter.health <= 0)
                {
                    scoreMultiplier++;
                    score += (2*scoreMultiplier);
                    explosion = new Explosion();
                    explosion.position = myFighter.position;
                    explosion.frame = 3;
                    explosion.type = 2;
                    explosion.scale = 1.6f;
                    myExplosionList.Add(explosion);
                    myFighterDeleteList.Add(myFighter);
                }
                // Fighters keep moving every frame, in a straight line once they stop homing.
                myFighter.position.X = myFighter.position.X + (float)Math.Cos(myFighter.rotation) * myFighter.speed;
                myFighter.position.Y = myFighter.position.Y + (float)Math.Sin(myFighter.rotation) * myFighter.speed;
                smoke = new Smoke();
                smoke.position = myFighter.position;
                smoke.rotation = randomizer.Next(0, 10);
                mySmokeList.Add(smoke);
                // Fighters beyond ±3200 on either axis are removed without scoring.
                if (myFighter.position.X > 3200) myFighterDeleteList.Add(myFighter);
                if (myFighter.position.X < -3200) myFighterDeleteList.Add(myFighter);
                if (myFighter.position.Y > 3200) myFighterDeleteList.Add(myFighter);
                if (myFighter.position.Y < -3200) myFighterDeleteList.Add(myFighter);
            }
            foreach (Fighter myFighterDelete in myFighterDeleteList) myFighterList.Remove(myFighterDelete);
            myFighterDeleteList.Clear();
        }
        /// <summary>
        /// Resolves mines. Player mines destroy enemy tanks that touch them, and enemy mines damage
        /// players that touch them.
        /// </summary>
        public void updateMines()
        {
            foreach (Mine myMine in myMineList)
            {
                foreach (EnemyTank myEnemyTank in myEnemyTankList)
                {
                    // A mine within 35 units of a tank goes off. A mine touching two tanks hits
                    // both before it is removed.
                    if (Vector2.Distance(myMine.position, myEnemyTank.position) < 35)
                    {
                        FXexplosion.Play();
                        // Setting health to 0 makes the tank explode, and set off other mines
                        // within 75 units, on the next frame's updateEnemyTanks pass.
                        myEnemyTank.health = 0;
                        explosion = new Explosion();
                        explosion.position = myMine.position;
                        explosion.frame = 3;
                        explosion.type = 2;
                        explosion.scale = 1.0f;
                        myExplosionList.Add(explosion);
                        myMineDeleteList.Add(myMine);
                    }
                }
            }
            // This also removes the mines that updateEnemyTanks queued earlier in the frame.
            foreach (Mine myMine in myMineDeleteList) myMineList.Remove(myMine);
            myMineDeleteList.Clear();
            // Enemy mines cost a player 20 health and reset the kill streak. Player positions are
            // compared whether or not the player is alive.
            foreach (Mine myMine in myEnemyMineList)
            {
                if (Vector2.Distance(player1.position, myMine.position) < 35)
                {
                    FXexplosion.Play();
                    player1.health -= 20;
                    scoreMultiplier = 0;
                    explosion = new Explosion();
                    explosion.position = myMine.position;
                    explosion.frame = 3;
                    explosion.type = 2;
                    explosion.scale = 0.9f;
                    myExplosionList.Add(explosion);
                    myEnemyMineDeleteList.Add(myMine);
                }
                if (Vector2.Distance(player2.position, myMine.position) < 35)
                {
                    FXexplosion.Play();
                    player2.health -= 20;
                    scoreMultiplier = 0;
                    explosion = new Explosion();
                    explosion.position = myMine.position;
                    explosion.frame = 3;
                    explosion.type = 2;
                    explosion.scale = 0.9f;
                    myExplosionList.Add(explosion);
                    myEnemyMineDeleteList.Add(myMine);
                }
            }
            // Flushes the enemy mines that went off during the loop above.
            foreach (Mine myMine in myEnemyMineDeleteList) myEnemyMineList.Remove(myMine);
            myEnemyMineDeleteList.Clear();
        }
    }
}
