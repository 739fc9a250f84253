/*
 * Holds the game's root state: lives, score, the player, a game-over flag and the gatherables,
 * plus three commands that are routed to the controller. Both the Player setter and the
 * Gatherables change handler point their items back at this root through ParentJumpCatRoot. Write
 * and Read use the same keys in the same order. Lives and Score are always saved, while Player and
 * Gatherables are saved only on a deep stream. ComputeGameOver derives the game-over state from
 * Lives.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace boots {
  public class JumpCatRootViewModel : JumpCatRootViewModelBase {
    
    /// <summary>
    /// Filled only by AddCollected. It is not written, read or listed in FillProperties, so it does
    /// not survive a Read.
    /// </summary>
    public List<GatherableViewModel> collected = new List<GatherableViewModel>(); 
    /// <summary>The lives the game started with (set at Initialize); a full restart gives them back.</summary>
    public int startLives;
    public JumpCatRootViewModel(JumpCatRootControllerBase controller, bool initialize = true) : base(controller, initialize) {}
    
    public JumpCatRootViewModel() : base() {}
    
    /// <summary>
    /// Has a side effect: a negative Lives is clamped through the setter before the test. For
    /// example, Lives = -1 becomes 0 and the method returns true, while Lives = 2 is left alone and
    /// it returns false.
    /// </summary>
    public override bool ComputeGameOver()
    {
        if(Lives < 0)
        {
            Lives = 0;
        }
        return (Lives == 0);
    }
    
    public void AddCollected(GatherableViewModel coll)
    {
        collected.Add( coll );
    }
    
    protected override void WireCommands(Controller controller) {
      // The controller must be a JumpCatRootControllerBase. Otherwise the cast yields null and
      // reading its Restart method group throws before any command is set.
      var concreteController = controller as JumpCatRootControllerBase;
      Restart = new CommandWithSender<JumpCatRootViewModel>(this, concreteController.Restart);
      FullRestart = new CommandWithSender<JumpCatRootViewModel>(this, concreteController.FullRestart);
      GameWin = new CommandWithSender<JumpCatRootViewModel>(this, concreteController.GameWin);
    }
    
    /// <summary>
    /// GameOver and collected are not saved. Only Lives and Score go into a shallow stream.
    /// </summary>
    public override void Write(ISerializerStream stream) {
      base.Write(stream);
      stream.SerializeInt("Lives", Lives);
      stream.SerializeInt("Score", Score);
      if (stream.DeepSerialize) {
        stream.SerializeObject("Player", Player);
      }
      if (stream.DeepSerialize) {
        stream.SerializeArray<GatherableViewModel>("Gatherables", Gatherables); 
      }
    }
    
    public override void Read(ISerializerStream stream) {
      base.Read(stream);
      Lives = stream.DeserializeInt("Lives");
      Score = stream.DeserializeInt("Score");
      // Assigning through the Player setter, rather than the backing property, also sets the
      // loaded player's ParentJumpCatRoot.
      if (stream.DeepSerialize) {
        Player = stream.DeserializeObject<JumpCatViewModel>("Player");
      }
      if (stream.DeepSerialize) {
        // Clearing first makes the stream's array replace the current gatherables instead of being
        // appended to them.
        Gatherables.Clear();
        Gatherables.AddRange(stream.DeserializeObjectArray<GatherableViewModel>("Gatherables"));
      }
    }
    
    public override void Unbind() {
      base.Unbind();
      // After this, items added to Gatherables no longer get their ParentJumpCatRoot set.
      _GatherablesProperty.CollectionChanged -= GatherablesCollectionChanged;
    }
    
    public virtual P<int> LivesProperty {
      get {
        return _LivesProperty;
      }
    }
    
    public virtual int Lives {
      get {
        return _LivesProperty.Value;
      }
      set {
        _LivesProperty.Value = value;
      }
    }
    
    public virtual P<int> ScoreProperty {
      get {
        return _ScoreProperty;
      }
    }
    
    public virtual int Score {
      get {
        return _ScoreProperty.Value;
      }
      set {
        _ScoreProperty.Value = value;
      }
    }
    
    public virtual P<JumpCatViewModel> PlayerProperty {
      get {
        return _PlayerProperty;
      }
    }
    
    public virtual JumpCatViewModel Player {
      get {
        return _PlayerProperty.Value;
      }
      set {
        // The value is stored before the link is made. Assigning null only empties the property,
        // and the previous player keeps its link to this root.
        _PlayerProperty.Value = value;
        if (value != null) {
          value.ParentJumpCatRoot = this;
        }
      }
    }
    
    public virtual P<bool> GameOverProperty {
      get {
        return _GameOverProperty;
      }
    }
    
    public virtual bool GameOver {
      get {
        return _GameOverProperty.Value;
      }
      set {
        _GameOverProperty.Value = value;
      }
    }
    
    public virtual ModelCollection<GatherableViewModel> Gatherables {
      get {
        return _GatherablesProperty;
      }
    }
    
    public virtual CommandWithSender<JumpCatRootViewModel> Restart {
      get {
        return _Restart;
      }
      set {
        _Restart = value;
      }
    }
    
    public virtual CommandWithSender<JumpCatRootViewModel> FullRestart {
      get {
        return _FullRestart;
      }
      set {
        _FullRestart = value;
      }
    }
    
    public virtual CommandWithSender<JumpCatRootViewModel> GameWin {
      get {
        return _GameWin;
      }
      set {
        _GameWin = value;
      }
    }
    
    protected override void FillProperties(List<ViewModelPropertyInfo> list) {
      base.FillProperties(list);
      list.Add(new ViewModelPropertyInfo(_LivesProperty, false, false, false, 
          false));
      list.Add(new ViewModelPropertyInfo(_ScoreProperty, false, false, false, 
          false));
      // Player and Gatherables are the only entries here with the second flag set. They are also
      // the two that Write and Read handle only under DeepSerialize.
      list.Add(new ViewModelPropertyInfo(_PlayerProperty, true, false, false, 
          false));
      list.Add(new ViewModelPropertyInfo(_GameOverProperty, false, false, false, 
          true));
      list.Add(new ViewModelPropertyInfo(_GatherablesProperty, true, true, false, 
          false));
    }
    
    protected override void FillCommands(List<ViewModelCommandInfo> list) {
      base.FillCommands(list);
      // Each command is built as a CommandWithSender that passes this view model as sender, so
      // none declares a parameter type.
      list.Add(new ViewModelCommandInfo("Restart", Restart) { ParameterType = typeof(void) });
      list.Add(new ViewModelCommandInfo("FullRestart", FullRestart) { ParameterType = typeof(void) });
      list.Add(new ViewModelCommandInfo("GameWin", GameWin) { ParameterType = typeof(void) });
    }
    
    /// <summary>
    /// Only NewItems is read, so items removed from Gatherables keep their ParentJumpCatRoot link.
    /// NewItems is null for a Reset or Remove event, so those events are skipped.
    /// </summary>
    protected override void GatherablesCollectionChanged(NotifyCollectionChangedEventArgs args) {
      if (args.NewItems == null) return;
      foreach (var item in args.NewItems.OfType<GatherableViewModel>()) {
        item.ParentJumpCatRoot = this;
      }
    }
  }
}
