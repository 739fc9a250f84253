/*
 * Builds and wires one scene's view models and controllers through the base class's dependency
 * Container. Each view model and controller sits in a backing field, and its property getter
 * creates it on the first read unless a setter has already assigned it. A view model getter reads
 * its controller property first, so reading a view model also creates that controller. Setup
 * registers every view model under a string name and every controller by type, then runs
 * InjectAll. Last, it calls Initialize on the ten controllers that have a view model here, passing
 * each one its own view model.
 */
using UnityEngine;
using boots;

namespace boots
{
    /// <summary>
    /// Derives from SceneManager. Every registration below goes into SceneManager's Container, and
    /// every controller created here is handed that Container. Setup and Initialize override the
    /// base versions and call them first.
    /// </summary>
    public class MainSceneBase : SceneManager
    {
        /// <summary>
        /// Backing fields for the view models. Each stays null until its getter runs or a setter
        /// assigns it. A getter that finds null builds a new instance and stores it here.
        /// </summary>
        private DisplayLangViewModel _DisplayLang;
        private UIRootViewModel _UIRoot;
        private CameraFollowViewModel _CameraFollow;
        private JumpCatViewModel _JumpCat;
        private JumpCatRootViewModel _JumpCatRoot;
        private ClothingActivationPairViewModel _ClothingActivationPair;
        private ClothingMenuControlViewModel _ClothingMenuControl;
        private CatchRabbitsViewModel _CatchRabbits;
        private CatDayRootViewModel _CatDayRoot;
        private MasterCatViewModel _MasterCat;
        /// <summary>
        /// Backing fields for the controllers, with the same rule that null means not yet created.
        /// Only the ten whose type has a matching view model property in this class get an
        /// Initialize call in Setup.
        /// </summary>
        private UIRootController _UIRootController;
        private TryAgainScreenController _TryAgainScreenController;
        private MenuScreenController _MenuScreenController;
        private SceneSelectScreenController _SceneSelectScreenController;
        private SoundScreenController _SoundScreenController;
        private SelectContainerController _SelectContainerController;
        private TransitionTilesController _TransitionTilesController;
        private InGameScreenController _InGameScreenController;
        private ContinueFromLastScreenController _ContinueFromLastScreenController;
        private LanguageScreenController _LanguageScreenController;
        private ShowDuringMenuController _ShowDuringMenuController;
        private PurchaseScreenController _PurchaseScreenController;
        private AutoPlayScreenController _AutoPlayScreenController;
        private CatController _CatController;
        private MasterCatController _MasterCatController;
        private CatDayMenuItemController _CatDayMenuItemController;
        private CatDayRootController _CatDayRootController;
        private CatchRabbitsController _CatchRabbitsController;
        private CatchableController _CatchableController;
        private CatchableSpawnPointController _CatchableSpawnPointController;
        private ClothingMenuControlController _ClothingMenuControlController;
        private ClothingActivationPairController _ClothingActivationPairController;
        private JumpCatRootController _JumpCatRootController;
        private JumpCatController _JumpCatController;
        private GatherableController _GatherableController;
        private CameraFollowController _CameraFollowController;
        private DisplayLangController _DisplayLangController;

        public MainSceneSettings _MainSceneSettings = new MainSceneSettings();			


               
        /// <summary>
        /// Injection slot named "DisplayLang". The getter reads DisplayLangController, which
        /// creates that controller if needed. It passes the controller and the name to
        /// CreateInstanceViewModel and caches the result, so later reads return the same object.
        /// Setup registers the instance under this same name, and every view model property below
        /// follows this shape with its own name.
        /// </summary>
        [Inject("DisplayLang")]
        public virtual DisplayLangViewModel DisplayLang
        {
            get
            {
                // The null check is the only guard. Any non-null value, whether built here or
                // assigned through the setter, is returned unchanged. A read after the setter
                // assigned null builds a fresh instance.
                if(_DisplayLang == null)
                    _DisplayLang = CreateInstanceViewModel<DisplayLangViewModel>(this.DisplayLangController, @"DisplayLang");
                return _DisplayLang;
            }
						// Assigning replaces the cached instance outright. An object set here
						// before Setup runs is the one Setup registers and later passes to
						// DisplayLangController.Initialize.
						set
            {
                _DisplayLang = value;
            }
        }         
        /// <summary>
        /// Built from UIRootController. Because this getter reads that controller property, the
        /// first read of UIRoot also fills the _UIRootController field.
        /// </summary>
        [Inject("UIRoot")]
        public virtual UIRootViewModel UIRoot
        {
            get
            {
                // On first read this creates UIRootController too, if nothing has set it yet.
                // Setup then registers and initializes that same cached controller.
                if(_UIRoot == null)
                    _UIRoot = CreateInstanceViewModel<UIRootViewModel>(this.UIRootController, @"UIRoot");
                return _UIRoot;
            }
						set
            {
                _UIRoot = value;
            }
        }         
        /// <summary>
        /// Built from CameraFollowController and cached. Setup registers it under "CameraFollow"
        /// and passes it to CameraFollowController.Initialize.
        /// </summary>
        [Inject("CameraFollow")]
        public virtual CameraFollowViewModel CameraFollow
        {
            get
            {
                if(_CameraFollow == null)
                    _CameraFollow = CreateInstanceViewModel<CameraFollowViewModel>(this.CameraFollowController, @"CameraFollow");
                return _CameraFollow;
            }
						set
            {
                _CameraFollow = value;
            }
        }         
        /// <summary>
        /// Built from JumpCatController. It is separate from JumpCatRoot below, which has its own
        /// controller and its own name.
        /// </summary>
        [Inject("JumpCat")]
        public virtual JumpCatViewModel JumpCat
        {
            get
            {
                if(_JumpCat == null)
                    _JumpCat = CreateInstanceViewModel<JumpCatViewModel>(this.JumpCatController, @"JumpCat");
                return _JumpCat;
            }
						set
            {
                _JumpCat = value;
            }
        }         
        /// <summary>
        /// Built from JumpCatRootController, not from JumpCatController. Each of the two view
        /// models is paired with its own controller in Setup's Initialize calls.
        /// </summary>
        [Inject("JumpCatRoot")]
        public virtual JumpCatRootViewModel JumpCatRoot
        {
            get
            {
                if(_JumpCatRoot == null)
                    _JumpCatRoot = CreateInstanceViewModel<JumpCatRootViewModel>(this.JumpCatRootController, @"JumpCatRoot");
                return _JumpCatRoot;
            }
						set
            {
                _JumpCatRoot = value;
            }
        }         
        /// <summary>
        /// Built from ClothingActivationPairController and registered under
        /// "ClothingActivationPair". The same controller instance receives it in Setup.
        /// </summary>
        [Inject("ClothingActivationPair")]
        public virtual ClothingActivationPairViewModel ClothingActivationPair
        {
            get
            {
                if(_ClothingActivationPair == null)
                    _ClothingActivationPair = CreateInstanceViewModel<ClothingActivationPairViewModel>(this.ClothingActivationPairController, @"ClothingActivationPair");
                return _ClothingActivationPair;
            }
						set
            {
                _ClothingActivationPair = value;
            }
        }         
        /// <summary>
        /// Built from ClothingMenuControlController. Its controller is created here on first read,
        /// if it does not exist yet.
        /// </summary>
        [Inject("ClothingMenuControl")]
        public virtual ClothingMenuControlViewModel ClothingMenuControl
        {
            get
            {
                if(_ClothingMenuControl == null)
                    _ClothingMenuControl = CreateInstanceViewModel<ClothingMenuControlViewModel>(this.ClothingMenuControlController, @"ClothingMenuControl");
                return _ClothingMenuControl;
            }
						set
            {
                _ClothingMenuControl = value;
            }
        }         
        /// <summary>
        /// Built from CatchRabbitsController. That controller is initialized with this view model.
        /// The Catchable and CatchableSpawnPoint controllers have no view model here and are only
        /// registered.
        /// </summary>
        [Inject("CatchRabbits")]
        public virtual CatchRabbitsViewModel CatchRabbits
        {
            get
            {
                if(_CatchRabbits == null)
                    _CatchRabbits = CreateInstanceViewModel<CatchRabbitsViewModel>(this.CatchRabbitsController, @"CatchRabbits");
                return _CatchRabbits;
            }
						set
            {
                _CatchRabbits = value;
            }
        }         
        /// <summary>
        /// Built from CatDayRootController. CatDayMenuItemController, by contrast, has no view
        /// model in this class.
        /// </summary>
        [Inject("CatDayRoot")]
        public virtual CatDayRootViewModel CatDayRoot
        {
            get
            {
                if(_CatDayRoot == null)
                    _CatDayRoot = CreateInstanceViewModel<CatDayRootViewModel>(this.CatDayRootController, @"CatDayRoot");
                return _CatDayRoot;
            }
						set
            {
                _CatDayRoot = value;
            }
        }         
        /// <summary>
        /// Built from MasterCatController. This is the last view model that Setup registers and the
        /// last one it passes to a controller's Initialize.
        /// </summary>
        [Inject("MasterCat")]
        public virtual MasterCatViewModel MasterCat
        {
            get
            {
                if(_MasterCat == null)
                    _MasterCat = CreateInstanceViewModel<MasterCatViewModel>(this.MasterCatController, @"MasterCat");
                return _MasterCat;
            }
						set
            {
                _MasterCat = value;
            }
        }
        /// <summary>
        /// Unnamed injection slot. The getter builds the controller with a plain constructor and
        /// copies this scene's Container into it. The controller therefore holds whatever Container
        /// referred to at the moment of the first read. A read before the base class has set
        /// Container would hand it that earlier value. Every controller property below follows the
        /// same shape.
        /// </summary>
        [Inject]
        public virtual UIRootController UIRootController
        {
            get
            {
                // A controller assigned through the setter keeps the Container it already had.
                // Only the instance built here gets this scene's Container copied in.
                if(_UIRootController == null)
                    _UIRootController = new UIRootController(){ Container = Container };
                return _UIRootController;
            }
						set
            {
                _UIRootController = value;
            }
        }
        /// <summary>
        /// Registered in Setup, but Setup never passes it to Initialize.
        /// </summary>
        [Inject]
        public virtual TryAgainScreenController TryAgainScreenController
        {
            get
            {
                if(_TryAgainScreenController == null)
                    _TryAgainScreenController = new TryAgainScreenController(){ Container = Container };
                return _TryAgainScreenController;
            }
						set
            {
                _TryAgainScreenController = value;
            }
        }
        /// <summary>
        /// Like the other screen controllers before the Cat group, it is registered by type and
        /// gets no Initialize call in this class.
        /// </summary>
        [Inject]
        public virtual MenuScreenController MenuScreenController
        {
            get
            {
                if(_MenuScreenController == null)
                    _MenuScreenController = new MenuScreenController(){ Container = Container };
                return _MenuScreenController;
            }
						set
            {
                _MenuScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual SceneSelectScreenController SceneSelectScreenController
        {
            get
            {
                if(_SceneSelectScreenController == null)
                    _SceneSelectScreenController = new SceneSelectScreenController(){ Container = Container };
                return _SceneSelectScreenController;
            }
						set
            {
                _SceneSelectScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual SoundScreenController SoundScreenController
        {
            get
            {
                if(_SoundScreenController == null)
                    _SoundScreenController = new SoundScreenController(){ Container = Container };
                return _SoundScreenController;
            }
						set
            {
                _SoundScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual SelectContainerController SelectContainerController
        {
            get
            {
                if(_SelectContainerController == null)
                    _SelectContainerController = new SelectContainerController(){ Container = Container };
                return _SelectContainerController;
            }
						set
            {
                _SelectContainerController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual TransitionTilesController TransitionTilesController
        {
            get
            {
                if(_TransitionTilesController == null)
                    _TransitionTilesController = new TransitionTilesController(){ Container = Container };
                return _TransitionTilesController;
            }
						set
            {
                _TransitionTilesController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual InGameScreenController InGameScreenController
        {
            get
            {
                if(_InGameScreenController == null)
                    _InGameScreenController = new InGameScreenController(){ Container = Container };
                return _InGameScreenController;
            }
						set
            {
                _InGameScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual ContinueFromLastScreenController ContinueFromLastScreenController
        {
            get
            {
                if(_ContinueFromLastScreenController == null)
                    _ContinueFromLastScreenController = new ContinueFromLastScreenController(){ Container = Container };
                return _ContinueFromLastScreenController;
            }
						set
            {
                _ContinueFromLastScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// DisplayLangController, further down, is the controller that has a view model here.
        /// </summary>
        [Inject]
        public virtual LanguageScreenController LanguageScreenController
        {
            get
            {
                if(_LanguageScreenController == null)
                    _LanguageScreenController = new LanguageScreenController(){ Container = Container };
                return _LanguageScreenController;
            }
						set
            {
                _LanguageScreenController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual ShowDuringMenuController ShowDuringMenuController
        {
            get
            {
                if(_ShowDuringMenuController == null)
                    _ShowDuringMenuController = new ShowDuringMenuController(){ Container = Container };
                return _ShowDuringMenuController;
            }
						set
            {
                _ShowDuringMenuController = value;
            }
        }
        /// <summary>
        /// Created lazily with the scene's Container, and only registered in Setup.
        /// </summary>
        [Inject]
        public virtual PurchaseScreenController PurchaseScreenController
        {
            get
            {
                if(_PurchaseScreenController == null)
                    _PurchaseScreenController = new PurchaseScreenController(){ Container = Container };
                return _PurchaseScreenController;
            }
						set
            {
                _PurchaseScreenController = value;
            }
        }
        /// <summary>
        /// Last of the screen controllers. It is registered in Setup and gets no Initialize call
        /// there.
        /// </summary>
        [Inject]
        public virtual AutoPlayScreenController AutoPlayScreenController
        {
            get
            {
                if(_AutoPlayScreenController == null)
                    _AutoPlayScreenController = new AutoPlayScreenController(){ Container = Container };
                return _AutoPlayScreenController;
            }
						set
            {
                _AutoPlayScreenController = value;
            }
        }
        /// <summary>
        /// Has no view model property in this class, unlike MasterCatController below.
        /// </summary>
        [Inject]
        public virtual CatController CatController
        {
            get
            {
                if(_CatController == null)
                    _CatController = new CatController(){ Container = Container };
                return _CatController;
            }
						set
            {
                _CatController = value;
            }
        }
        /// <summary>
        /// Read first by the MasterCat getter, so it usually exists before Setup registers it.
        /// Setup initializes it with MasterCat.
        /// </summary>
        [Inject]
        public virtual MasterCatController MasterCatController
        {
            get
            {
                if(_MasterCatController == null)
                    _MasterCatController = new MasterCatController(){ Container = Container };
                return _MasterCatController;
            }
						set
            {
                _MasterCatController = value;
            }
        }
        /// <summary>
        /// No matching view model property exists, so Setup only registers it.
        /// </summary>
        [Inject]
        public virtual CatDayMenuItemController CatDayMenuItemController
        {
            get
            {
                if(_CatDayMenuItemController == null)
                    _CatDayMenuItemController = new CatDayMenuItemController(){ Container = Container };
                return _CatDayMenuItemController;
            }
						set
            {
                _CatDayMenuItemController = value;
            }
        }
        /// <summary>
        /// Paired with CatDayRoot. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual CatDayRootController CatDayRootController
        {
            get
            {
                if(_CatDayRootController == null)
                    _CatDayRootController = new CatDayRootController(){ Container = Container };
                return _CatDayRootController;
            }
						set
            {
                _CatDayRootController = value;
            }
        }
        /// <summary>
        /// Paired with CatchRabbits. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual CatchRabbitsController CatchRabbitsController
        {
            get
            {
                if(_CatchRabbitsController == null)
                    _CatchRabbitsController = new CatchRabbitsController(){ Container = Container };
                return _CatchRabbitsController;
            }
						set
            {
                _CatchRabbitsController = value;
            }
        }
        /// <summary>
        /// No matching view model property exists, so Setup only registers it.
        /// </summary>
        [Inject]
        public virtual CatchableController CatchableController
        {
            get
            {
                if(_CatchableController == null)
                    _CatchableController = new CatchableController(){ Container = Container };
                return _CatchableController;
            }
						set
            {
                _CatchableController = value;
            }
        }
        /// <summary>
        /// No matching view model property exists, so Setup only registers it.
        /// </summary>
        [Inject]
        public virtual CatchableSpawnPointController CatchableSpawnPointController
        {
            get
            {
                if(_CatchableSpawnPointController == null)
                    _CatchableSpawnPointController = new CatchableSpawnPointController(){ Container = Container };
                return _CatchableSpawnPointController;
            }
						set
            {
                _CatchableSpawnPointController = value;
            }
        }
        /// <summary>
        /// Paired with ClothingMenuControl. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual ClothingMenuControlController ClothingMenuControlController
        {
            get
            {
                if(_ClothingMenuControlController == null)
                    _ClothingMenuControlController = new ClothingMenuControlController(){ Container = Container };
                return _ClothingMenuControlController;
            }
						set
            {
                _ClothingMenuControlController = value;
            }
        }
        /// <summary>
        /// Paired with ClothingActivationPair. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual ClothingActivationPairController ClothingActivationPairController
        {
            get
            {
                if(_ClothingActivationPairController == null)
                    _ClothingActivationPairController = new ClothingActivationPairController(){ Container = Container };
                return _ClothingActivationPairController;
            }
						set
            {
                _ClothingActivationPairController = value;
            }
        }
        /// <summary>
        /// Paired with JumpCatRoot. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual JumpCatRootController JumpCatRootController
        {
            get
            {
                if(_JumpCatRootController == null)
                    _JumpCatRootController = new JumpCatRootController(){ Container = Container };
                return _JumpCatRootController;
            }
						set
            {
                _JumpCatRootController = value;
            }
        }
        /// <summary>
        /// Paired with JumpCat. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual JumpCatController JumpCatController
        {
            get
            {
                if(_JumpCatController == null)
                    _JumpCatController = new JumpCatController(){ Container = Container };
                return _JumpCatController;
            }
						set
            {
                _JumpCatController = value;
            }
        }
        /// <summary>
        /// No matching view model property exists, so Setup only registers it.
        /// </summary>
        [Inject]
        public virtual GatherableController GatherableController
        {
            get
            {
                if(_GatherableController == null)
                    _GatherableController = new GatherableController(){ Container = Container };
                return _GatherableController;
            }
						set
            {
                _GatherableController = value;
            }
        }
        /// <summary>
        /// Paired with CameraFollow. Setup initializes it with that view model.
        /// </summary>
        [Inject]
        public virtual CameraFollowController CameraFollowController
        {
            get
            {
                if(_CameraFollowController == null)
                    _CameraFollowController = new CameraFollowController(){ Container = Container };
                return _CameraFollowController;
            }
						set
            {
                _CameraFollowController = value;
            }
        }
        /// <summary>
        /// Paired with DisplayLang. This is the first controller Setup initializes, even though it
        /// is the last one registered.
        /// </summary>
        [Inject]
        public virtual DisplayLangController DisplayLangController
        {
            get
            {
                if(_DisplayLangController == null)
                    _DisplayLangController = new DisplayLangController(){ Container = Container };
                return _DisplayLangController;
            }
						set
            {
                _DisplayLangController = value;
            }
        }
        /// <summary>
        /// Wires the scene in a fixed order: base setup, view model registration, controller
        /// registration, injection, and controller initialization. Reading each property during
        /// registration is what creates the instances. By the time InjectAll runs, every property
        /// in this class has been read at least once.
        /// </summary>
        public override void Setup()
        {
            // Runs before any registration. Whatever the base setup does to the scene therefore
            // happens before the first lazy getter copies Container into a controller.
            base.Setup();
            
            // Each view model is registered under the name string its property's Inject attribute
            // carries. Reading the property here also creates its controller, so the controller
            // registration below reuses those cached instances instead of building new ones.
            Container.RegisterViewModel<DisplayLangViewModel>(DisplayLang, @"DisplayLang");
            Container.RegisterViewModel<DisplayLangViewModel>(DisplayLang, @"DisplayLang");
            Container.RegisterViewModel<UIRootViewModel>(UIRoot, @"UIRoot");
            Container.RegisterViewModel<UIRootViewModel>(UIRoot, @"UIRoot");
            Container.RegisterViewModel<CameraFollowViewModel>(CameraFollow, @"CameraFollow");
            Container.RegisterViewModel<JumpCatViewModel>(JumpCat, @"JumpCat");
            Container.RegisterViewModel<JumpCatRootViewModel>(JumpCatRoot, @"JumpCatRoot");
            Container.RegisterViewModel<ClothingActivationPairViewModel>(ClothingActivationPair, @"ClothingActivationPair");
            Container.RegisterViewModel<ClothingMenuControlViewModel>(ClothingMenuControl, @"ClothingMenuControl");
            Container.RegisterViewModel<CatchRabbitsViewModel>(CatchRabbits, @"CatchRabbits");
            Container.RegisterViewModel<CatDayRootViewModel>(CatDayRoot, @"CatDayRoot");
            Container.RegisterViewModel<MasterCatViewModel>(MasterCat, @"MasterCat");
            
			// Controllers are registered by type alone. Each getter returns its cached instance,
			// so the objects registered here are the same ones the view models above were created
			// with.
			Container.RegisterController<UIRootController>(this.UIRootController);
			Container.RegisterController<TryAgainScreenController>(this.TryAgainScreenController);
			Container.RegisterController<MenuScreenController>(this.MenuScreenController);
			Container.RegisterController<SceneSelectScreenController>(this.SceneSelectScreenController);
			Container.RegisterController<SoundScreenController>(this.SoundScreenController);
			Container.RegisterController<SelectContainerController>(this.SelectContainerController);
			Container.RegisterController<TransitionTilesController>(this.TransitionTilesController);
			Container.RegisterController<InGameScreenController>(this.InGameScreenController);
			Container.RegisterController<ContinueFromLastScreenController>(this.ContinueFromLastScreenController);
			Container.RegisterController<LanguageScreenController>(this.LanguageScreenController);
			Container.RegisterController<ShowDuringMenuController>(this.ShowDuringMenuController);
			Container.RegisterController<PurchaseScreenController>(this.PurchaseScreenController);
			Container.RegisterController<AutoPlayScreenController>(this.AutoPlayScreenController);
			// Of the controllers from here through GatherableController, Cat, CatDayMenuItem, Catchable,
			// CatchableSpawnPoint and Gatherable are only registered: they get no Initialize call below.
			Container.RegisterController<CatController>(this.CatController);
			Container.RegisterController<MasterCatController>(this.MasterCatController);
			Container.RegisterController<CatDayMenuItemController>(this.CatDayMenuItemController);
			Container.RegisterController<CatDayRootController>(this.CatDayRootController);
			Container.RegisterController<CatchRabbitsController>(this.CatchRabbitsController);
			Container.RegisterController<CatchableController>(this.CatchableController);
			Container.RegisterController<CatchableSpawnPointController>(this.CatchableSpawnPointController);
			Container.RegisterController<ClothingMenuControlController>(this.ClothingMenuControlController);
			Container.RegisterController<ClothingActivationPairController>(this.ClothingActivationPairController);
			Container.RegisterController<JumpCatRootController>(this.JumpCatRootController);
			Container.RegisterController<JumpCatController>(this.JumpCatController);
			Container.RegisterController<GatherableController>(this.GatherableController);
			Container.RegisterController<CameraFollowController>(this.CameraFollowController);
			Container.RegisterController<DisplayLangController>(this.DisplayLangController);
            // Injection runs only after every view model and controller is registered, so the
            // container holds all of them during this pass. It also runs before any of the
            // Initialize calls below.
            Container.InjectAll ();
            // Each controller that has a view model here is initialized with it, in the order the
            // view models were registered. These calls come last, so each controller has already
            // been through InjectAll when it receives its view model.
            this.DisplayLangController.Initialize(DisplayLang);
            this.UIRootController.Initialize(UIRoot);
            this.CameraFollowController.Initialize(CameraFollow);
            this.JumpCatController.Initialize(JumpCat);
            this.JumpCatRootController.Initialize(JumpCatRoot);
            this.ClothingActivationPairController.Initialize(ClothingActivationPair);
            this.ClothingMenuControlController.Initialize(ClothingMenuControl);
            this.CatchRabbitsController.Initialize(CatchRabbits);
            this.CatDayRootController.Initialize(CatDayRoot);
            this.MasterCatController.Initialize(MasterCat);
        }
        
        /// <summary>
        /// Adds nothing to the base Initialize. All of this scene's creation, registration and
        /// controller initialization happens in Setup.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
