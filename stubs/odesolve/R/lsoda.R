# Stand-in for odesolve: lsoda is deSolve's lsoda, re-exported (see NAMESPACE).
