/*
 * Callback contract that receives one IKeyConstraint per consumeKeyConstraint call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    public interface IKeyConstraintConsumer
    { 
        void consumeKeyConstraint( IKeyConstraint keyConstraint );
    }
}
