/// <summary>
/// Broadcasts the UpBeat flag being added to any audio entity to every listener in the audio
/// context's AnyUpBeatListener group. Filter drops entities whose flag was cleared again before
/// execution. For each flagged entity, listener entities are collected into the reused
/// _entityBuffer. Their listener lists are copied into _listenerBuffer before OnAnyUpBeat is
/// called, so listeners may register or unregister during a callback without disturbing the
/// iteration. For example, three flagged entities and one listener entity with two listeners give
/// six calls.
/// </summary>
public sealed class AnyUpBeatEventSystem : Entitas.ReactiveSystem<AudioEntity> {
    private readonly Entitas.IGroup<AudioEntity> _listeners;
    private readonly System.Collections.Generic.List<AudioEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyUpBeatListener> _listenerBuffer;
    public AnyUpBeatEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyUpBeatListener);
        _entityBuffer = new System.Collections.Generic.List<AudioEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyUpBeatListener>();
    }
    protected override Entitas.ICollector<AudioEntity> GetTrigger(Entitas.IContext<AudioEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AudioMatcher.UpBeat));
    }
    protected override bool Filter(AudioEntity entity) {
        return entity.isUpBeat;
    }
    protected override void Execute(System.Collections.Generic.List<AudioEntity> entities) {
        foreach (AudioEntity e in entities) {
            foreach (AudioEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyUpBeatListener.value);
                foreach (IAnyUpBeatListener listener in _listenerBuffer) {
                    listener.OnAnyUpBeat(e);
                }
            }
        }
    }
}
