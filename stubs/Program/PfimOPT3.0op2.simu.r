# Stand-in entry file of the design engine: everything is in pfim.core.r; the globals option
# and modelform say which matrix and which kind of model.
source(file.path(directory.program,"pfim.core.r"))
