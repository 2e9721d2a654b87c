# Library of PK models. Each model returns list(<response as an R expression in t>, tf):
# the concentration for the parameters, the dose "dose", and tf the time up to which it holds.
# NAME: single dose; NAME_md: N doses every tau (sum over the doses given so far);
# NAME_ss: steady state with a dose every tau (the periodic limit).
# A model written as differential equations (its block marked ODE) returns instead the
# function formED(t,y,p) of the system: p the parameters in their order, the concentration state 1.

#$Model definition
#$ V, k
#$
iv_bolus_1cpt<-function()
{
  form<-quote((dose/V)*exp(-k*t))
  return(list(form,Inf))
}

#$Model definition
#$ V, k
#$ N, tau
iv_bolus_1cpt_md<-function(N, tau)
{
  form<-substitute((dose/V)*exp(-k*(t-(pmin(floor(t/TAU)+1,NN)-1)*TAU))*(1-exp(-pmin(floor(t/TAU)+1,NN)*k*TAU))/(1-exp(-k*TAU)),
    list(NN=N,TAU=tau))
  return(list(form,Inf))
}

#$Model definition
#$ V, k
#$ tau
iv_bolus_1cpt_ss<-function(tau)
{
  form<-substitute((dose/V)*exp(-k*(t%%TAU))/(1-exp(-k*TAU)),list(TAU=tau))
  return(list(form,Inf))
}

#$Model definition
#$ ka, V, k
#$
oral_1cpt<-function()
{
  form<-quote(dose*ka/(V*(ka-k))*(exp(-k*t)-exp(-ka*t)))
  return(list(form,Inf))
}

#$Model definition
#$ ka, V, k
#$ N, tau
oral_1cpt_md<-function(N, tau)
{
  form<-substitute(dose*ka/(V*(ka-k))*(
    exp(-k*(t-(pmin(floor(t/TAU)+1,NN)-1)*TAU))*(1-exp(-pmin(floor(t/TAU)+1,NN)*k*TAU))/(1-exp(-k*TAU))-
    exp(-ka*(t-(pmin(floor(t/TAU)+1,NN)-1)*TAU))*(1-exp(-pmin(floor(t/TAU)+1,NN)*ka*TAU))/(1-exp(-ka*TAU))),
    list(NN=N,TAU=tau))
  return(list(form,Inf))
}

#$Model definition
#$ ka, V, k
#$ tau
oral_1cpt_ss<-function(tau)
{
  form<-substitute(dose*ka/(V*(ka-k))*(exp(-k*(t%%TAU))/(1-exp(-k*TAU))-exp(-ka*(t%%TAU))/(1-exp(-ka*TAU))),
    list(TAU=tau))
  return(list(form,Inf))
}

#$Model definition ODE
#$ V, k
#$ dose, TInf
infusion_1cpt_ode<-function(dose, TInf)
{
  force(dose)
  force(TInf)
  formED<-function(t,y,p)
  {
    V<-p[1]
    k<-p[2]
    list(c(ifelse(t<TInf,dose/TInf,0)/V-k*y[1]))
  }
  return(formED)
}
