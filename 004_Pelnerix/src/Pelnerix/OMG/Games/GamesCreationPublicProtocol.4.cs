namespace Pelnerix.OMG.Games {

  using pb = global::Google.ProtocolBuffers;

  #region Classes

  #region GamesCreationPublicProtocol.proto

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    #region GameCreationStatusEvent

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameCreationStatusEvent : pb::GeneratedMessageLite<GameCreationStatusEvent, GameCreationStatusEvent.Builder> {

      #region Nested Types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      #region Builders
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameCreationStatusEvent, Builder> {

        /// <summary>
        /// Builder for GameCreationStatusEvent; each setter calls PrepareBuilder before writing to
        /// result, and the has-flag and field are always changed together.
        /// </summary>
        public GameCreationStatusEvent.Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasErrorId = true;
          result.errorId_ = value;
          return this;
        }
        public GameCreationStatusEvent.Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasErrorId = true;
          // The nested builder is built at this point, so later edits to builderForValue do not
          // reach this message.
          result.errorId_ = builderForValue.Build();
          return this;
        }
        public GameCreationStatusEvent.Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Field-wise merge happens only when an error id is already set and is not the default
          // instance; otherwise the incoming value replaces the field outright.
          if (result.hasErrorId &&
              result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            // BuildPartial keeps the merged id even if required fields are still unset, so merging
            // never throws for incompleteness.
            result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
          } else {
            result.errorId_ = value;
          }
          result.hasErrorId = true;
          return this;
        }
        public GameCreationStatusEvent.Builder ClearErrorId() {
          PrepareBuilder();
          result.hasErrorId = false;
          // Nulling the field as well as the flag keeps HasErrorId false and drops the old id.
          result.errorId_ = null;
          return this;
        }
      }
      #endregion

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        public enum CreationStatus {
          /// <summary>
          /// Values start at 1, so zero is not one of the defined statuses.
          /// </summary>
          CREATED = 1,
          SEARCHING_OPPONENT = 2,
          CANCELLED = 3,
          ERROR = 4,
        }
        
      }
      #endregion
      
    }
    #endregion
    #endregion
    
  }
  #endregion
  
  #endregion
}
