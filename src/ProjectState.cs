using System;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster {
	#region class ProjectState
	/// <summary>
	/// Represents a state in a statemachine.
	/// </summary>
	internal abstract class ProjectState {
		#region accessors
		// returns the abstract ID of the state
		public abstract StateID ID {
			get;
		}

		// returns the statemachine this state belongs to
		protected StateMachine Machine {
			get {
				return _stateMachine;
			}
		}

		#endregion
		#region member
		// the owning statemachine
		private StateMachine _stateMachine;
		#endregion

		#region constructor
		// constructor that must be called from any specialized state
		protected ProjectState(StateMachine machine) {
			_stateMachine = machine;
		}
		#endregion
		#region event handler
		// the owning statemachine calls this method just after entering the state
		public virtual void Enter() {}
		// the owning statemachine calls this method after a changestate command
		public virtual void Execute() {}
		#endregion
		#region methods
		// opens a project
		public virtual void OpenProject(string name) {
			// By default, opening or starting in a state that does not allow it throws a localised
			// error. Only the states that override these methods permit the action.
			throw new Exception(Machine.ResMan.GetString("OPTPM_PROJ_NOTAINCURST"));
		}
		// starts a project
		public virtual void StartProject() {
			throw new Exception(Machine.ResMan.GetString("OPTPM_PROJ_NOTAINCURST"));
		}
		// stops a project
		public virtual void StopProject() {}
		// a restart of RAPID is required
		public virtual void RestartRapid() {}
		public virtual void OnRapidExecutionChanged(ExecutionStatusChangedEventArgs e) {}
		public virtual void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e) {}
		#endregion
	}
	#endregion
	#region class EmptyState
	/// <summary>
	/// The EmptyState class repesents a null-state for the statemachine.
	/// </summary>
	internal class EmptyState : ProjectState {
		#region accessors
		public override StateID ID {
			get {
				return StateID.Empty;
			}
		}
		#endregion
		#region constructor
		public EmptyState(StateMachine machine) : base(machine) {}
		#endregion
		#region methods
		public override void OpenProject(string name) {
			if (Machine != null) {
				// The project is created and its tune data loaded before the switch to Stopped, so
				// that the new state already sees a loaded project.
				Machine.Project.CreateProject(name);
				Machine.Project.GetTuneData(name);
				Machine.ChangeState(StateID.Stopped);
			}
		}
		#endregion
		#region event handler
		public override void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e) {
			if (e.State == PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING) {
				Machine.Project.CreateProject(e.Name);
				Machine.Project.GetTuneData(e.Name);
				// When PMRC reports the project running but RAPID is stopped, the machine goes
				// to RapidStopped and not Running. A failure leaves the state Empty and is
				// reported through StateError.
				if(Machine.Project.Controller.Rapid.ExecutionStatus == ExecutionStatus.Stopped)
				{
					Machine.ChangeState(StateID.RapidStopped);
				}
				else
				{
					Machine.ChangeState(StateID.Running);
				}
			}
		}
		#endregion
	}
	#endregion
	#region class StoppedState
	/// <summary>
	/// This state describes the case when the project is stopped
	/// </summary>
	internal class StoppedState : ProjectState {
		#region accessors
		public override StateID ID {
			get {
				return StateID.Stopped;
			}
		}
		#endregion
		#region constructor
		public StoppedState(StateMachine machine) : base(machine) {}
		#endregion
		#region public methods
		public override void OpenProject(string name) {
			Machine.Project.CreateProject(name);
			Machine.Project.GetTuneData(name);
		}

		public override void StartProject() {
			//if the project is rapidrequired but the controller is not in motor on
			if (Machine.Project.RapidRequired && (Machine.Project.Controller.State != ControllerState.MotorsOn)) {
				throw new Exception(Machine.ResMan.GetString("OPTPM_PROJ_CONNOTMOTON"));
			}
			Machine.ChangeState(StateID.Startup);
		}
		#endregion
		#region event handler
		public override void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e) {
			if (e.State == PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING) {
				// The state changes to Running once the project is reloaded. A failing reload
				// does not enter Running and is reported through StateError.
				Machine.Project.CreateProject(e.Name);
				Machine.Project.GetTuneData(e.Name);
				Machine.ChangeState(StateID.Running);
				for (int i=0; i<e.ProjectObj.FlowCollection.Count; i++)
				{
					e.ProjectObj.RequestFlowState(e.ProjectObj.FlowCollection.Item(i).Name, StateID.Running);
					e.ProjectObj.FlowCollection.Item(i).StopOption = PmFlow.StopOptions.STOP_END_OF_CYCLE;//Stop after cycle
				}
			}
		}
		#endregion
	}
	#endregion
}
